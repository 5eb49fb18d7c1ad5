/*
 * Holds an image's raw bytes, linked by a string lId.
 */
namespace fViews.Models {
    public class ImagesL {
        public int iId { get; set; }
        public byte[] image { get; set; }
        public string lId { get; set; }
    }
}
