/*
 * A class holding only data; code and companyID are integers that default to 0, while sCode is a
 * string, so these code-like values differ in type.
 */
using System.Web;

namespace webapiforelevator.Models
{
    public class SoftSkillsYoutube
    {
        public int code { get; set; }
        public string videotitle { get; set; }
        public string VideoLink { get; set; }
        public string thambnillimg { get; set; }
        public string Name { get; set; }
        public string sCode { get; set; }


        public int companyID { get; set; }
    }
}
