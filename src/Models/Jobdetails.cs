/*
 * A class holding only data, for a job listing; Code and SectorCode are integers that default to
 * 0, and the date-named properties are plain strings, so no date format is enforced.
 */
using System.Web;

namespace webapiforelevator.Models
{
    public class Jobdetails
    {
        public int Code { get; set; }
         public string Name { get; set; }
        public string CompanyName { get; set; }
        public string Designation { get; set; }
        public string LastModeDate { get; set; }
        public string PostedDate { get; set; }
        public string WebAddress { get; set; }
        public string FilePath { get; set; }
        public int SectorCode { get; set; }
    }
}
