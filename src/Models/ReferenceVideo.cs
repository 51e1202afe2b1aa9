/*
 * A class holding only data: an integer code that defaults to 0, plus four string properties that
 * default to null.
 */
using System.Web;

namespace webapiforelevator.Models
{
    public class ReferenceVideo
    {
        public int code { get; set; }
        public string videotitle { get; set; }
        public string VideoLinkurl { get; set; }
        public string thambnillimg { get; set; }
        public string sourceurl { get; set; }
    }
}
