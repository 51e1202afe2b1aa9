/*
 * A class holding only data: an integer code plus two string properties that default to null.
 */
using System.Web;

namespace webapiforelevator.Models
{
    public class sectorList
    {
        public int code { get; set; }
        public string sectorName { get; set; }
        public string imagepath { get; set; }
    }
}
