/*
 * Holds a profile-details row. The Nullable fields let rate, contact number and lId be empty, and
 * rate is a double here while Lancer keeps it as an int.
 */
using System;
using System.Web;

namespace fViews.Models
{
    public class Detail
    {
          public int id { get; set; }
          public string country { get; set; }
    public Nullable<double> rate { get; set; }
          public string catagory { get; set; }
          public string details { get; set; }
          public Nullable<decimal> contactno { get; set; }
          public string eId { get; set; }
    public Nullable<int> lId { get; set; }
    public string skills { get; set; }

    }
}
