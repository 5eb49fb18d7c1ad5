/*
 * Holds one bid. rJname links it to a job by matching Job.jName text, and duration and rate are
 * free text.
 */
using System.Web;

namespace fViews.Models
{
    public class Response
    {
        public int Id { get; set; }
        public string rJname { get; set; }
        public string rName { get; set; }
        public string rDuration { get; set; }
        public string rRate { get; set; }
        public string rDiscription { get; set; }
    }
}
