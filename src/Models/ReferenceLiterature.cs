/*
 * A class holding only data, with three settable string properties, each null until assigned.
 */
using System.Web;

namespace webapiforelevator.Models
{
    public class ReferenceLiterature
    {
        public string companyname { get; set; }
        public string link { get; set; }
        public string remark { get; set; }
    }
}
