/*
 * Holds one lancer account row. lDname with password is the login lookup pair, and path holds the
 * uploaded file's bare name. Rate is the only nullable field, an int where Detail uses a double,
 * and contactno is text here.
 */
using System;
using System.Web;

namespace fViews.Models
{
    public class Lancer
    {
        public int lId { get; set; }
        public string lFname { get; set; }
        public string lLname { get; set; }
        public string lDname { get; set; }
        public string eid { get; set; }
        public string password { get; set; }
        public string country { get; set; }
    public Nullable<int> rate { get; set; }
        public string details { get; set; }
        public string contactno { get; set; }
        public string skills { get; set; }
    public string path { get; set; }



}
}
