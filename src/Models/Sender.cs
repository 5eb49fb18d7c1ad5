/*
 * Groups a Lancer and a Detail in one object.
 */
using System.Web;

namespace fViews.Models
{
    public class Sender
    {
        public Lancer lancer { get; set; }
        public Detail det { get; set; }
    }
}
