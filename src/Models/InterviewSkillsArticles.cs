/*
 * A class holding only data: settable string properties describing one article entry, each null
 * until assigned, with no logic of its own.
 */
using System.Web;

namespace webapiforelevator.Models
{
    public class InterviewSkillsArticles
    {
        public string companyname { get; set; }
        public string link { get; set; }
        public string remark { get; set; }
        public string SpeciName { get; set; }
        public string thambnillimg { get; set; }
    }
}
