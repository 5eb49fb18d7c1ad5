/*
 * Holds one client account row. cDname with pssword is the login lookup pair, and path stores the
 * bare name of the file uploaded to ~/Files.
 */
using System.Web;

namespace fViews.Models
{
    public class Client
    {
        public int cId { get; set; }
        public string cFname { get; set; }
        public string cLname { get; set; }
        public string cDname { get; set; }
        public string pssword { get; set; }
        public string eId { get; set; }
        public string path { get; set; }
    }
}
