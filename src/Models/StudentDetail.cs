/*
 * A class holding only data, with five string properties; MobileNo is a string, so formatting and
 * leading zeros are kept exactly as given.
 */
using System.Web;

namespace webapiforelevator.Models
{
    public class StudentDetail
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string MobileNo { get; set; }
        public string Programname { get; set; }
        public string Institutename { get; set; }
    }
}
