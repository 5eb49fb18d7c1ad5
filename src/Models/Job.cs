/*
 * Holds one job posting. Rate and duration are free text, jPosterName ties the job to a client's
 * session name, and jName is the text that bids match on.
 */
using System.Web;

namespace fViews.Models
{
    public class Job
    {
        public int Id { get; set; }
        public string jName { get; set; }
        public string jPosterName { get; set; }
        public string jDiscription { get; set; }
        public string jRate { get; set; }
        public string jDuration { get; set; }

    }
}
