/*
 * Holds an image's raw bytes, optionally tied to one client.
 */
namespace fViews.Models {
    using System;
    
    public class ImagesC {
        public int iId { get; set; }
        public byte[] image { get; set; }
        /// <summary>
        /// Null means the image has no client.
        /// </summary>
        public Nullable<int> cId { get; set; }
        public virtual Client Client { get; set; }
    }
}
