/*
 * A class holding only data, with an integer code and eleven string properties; date-like values
 * such as dateofref, fromdate and todate are plain strings, so nothing here parses or checks their
 * format.
 */
using System.Web;

namespace webapiforelevator.Models
{
    public class newswire
    {
       public int code {get;set;}
        public string msghead {get;set;}
        public string msgtxt {get;set;}
        public string dateofref {get;set;}
        public string dof {get;set;}
        public string lastmoddate {get;set;}
        public string ldate {get;set;}
        public string sourceref {get;set;}
        public string fromdate {get;set;}
        public string todate {get;set;}
        public string title {get;set;}
        public string WebURL { get; set; }
    }
}
