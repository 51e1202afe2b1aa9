/*
 * A class holding only data; apart from the integer Code, which defaults to 0, every property,
 * including Paid, is a string that defaults to null.
 */
using System.Web;

namespace webapiforelevator.Models
{
    public class LoginSignup
    {
        public int Code { get; set; }
        public string studentName { get; set; }
        public string Token { get; set; }
        public string sectorCode { get; set; }
        public string msg { get; set; }
        public string Paid { get; set; }
    }
}
