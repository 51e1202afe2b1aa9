/*
 * Serves HTTP GET endpoints that each run one stored procedure against a SQL Server database and
 * return the rows as a list of model objects. Every action takes the same path: it reads a
 * connection string by name from configuration, opens a connection, and calls the procedure with
 * any query-string values bound as typed parameters. It then copies named columns from each row
 * into a new model instance. Four connection strings are used, and several actions reuse one model
 * type for different row shapes, so a response field's name does not always match the column it
 * came from. An empty result set gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using System.Data.SqlClient;
using System.Data;
using webapiforelevator.Models;
using System.Configuration;


namespace webapiforelevator.Controllers
{
    /// <summary>
    /// Web API binds each action's query-string values to its parameters by name. The actions have
    /// nothing in common at run time except the rdr field, which each action assigns before it
    /// reads any rows.
    /// </summary>
    public class SectorListController : ApiController
    {
        /// <summary>
        /// Each action overwrites this reader with its own result set right after ExecuteReader and
        /// reads only that set. The reader is never closed explicitly. It stops being usable once
        /// its connection is disposed at the end of the action's using block.
        /// </summary>
        SqlDataReader rdr = null;

        //Web API to Return Sector List
        [HttpGet]
        public List<sectorList> SectorListreturen()
        {
            // Filled one item per row below. It is returned empty, not null, when the procedure
            // yields no rows.
            List<sectorList> li = new List<sectorList>();

            // The name is looked up in the configuration's connectionStrings section. A missing
            // entry makes the indexer return null, so the ConnectionString access throws
            // NullReferenceException before any database work starts.
            String cs = ConfigurationManager.ConnectionStrings["newswire"].ConnectionString;
            // The using block disposes the connection even when reading throws. That returns it to
            // the pool on both the normal and the failing path.
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // With CommandType.StoredProcedure this string is the procedure's name, not SQL
                // text. The call sends no parameters, so the list depends only on what the
                // procedure selects.
                string st = "Pr_CodeMaster_SelectforSearch_full_time";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    // Open must come before ExecuteReader. Setting CommandType after opening still
                    // works, because the type is only consulted when the command executes.
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The default CommandBehavior is used, so the reader stays tied to the open
                    // connection. It must be fully used before the connection closes.
                    rdr = cmd.ExecuteReader();
                    // Read advances one row per call and returns false after the last row. Each
                    // result row therefore becomes exactly one list item, in the order the server
                    // returns them.
                    while (rdr.Read())
                    {
                        sectorList objcs = new sectorList();
                         // Convert.ToInt32 throws InvalidCastException on a NULL code, because
                         // DBNull cannot become an integer. Convert.ToString turns a NULL name or
                         // imagepath into an empty string, so those two never fail.
                         objcs.code = Convert.ToInt32(rdr["code"]);
                         objcs.sectorName = Convert.ToString(rdr["name"]);
                         // The imagepath column is copied as-is. This action and the next are the
                         // only sectorList producers here that fill it.
                         objcs.imagepath = Convert.ToString(rdr["imagepath"]);
                        
                         li.Add(objcs);
                    }
                    // This closes the connection on the normal path. If Read or a conversion
                    // throws, the enclosing using block still disposes it.
                    conn.Close();
                }
            }
            // The list is serialized by Web API's configured formatter, with one element per row
            // read above.
            return li;
        }

         //Web API For Return Sector List With ID
         [HttpGet]
         public List<sectorList> SectorListreturenwithID(string SCODE)
         {
             // This has the same flow and row shape as SectorListreturen. It differs only in
             // calling the procedure that takes a code filter.
             List<sectorList> li = new List<sectorList>();

             String cs = ConfigurationManager.ConnectionStrings["newswire"].ConnectionString;
             using (SqlConnection conn = new SqlConnection(cs))
             {
                 // This procedure takes the @SCode parameter, unlike the unfiltered variant above.
                 string st = "Pr_CodeMaster_SelectforSearch_full_time_withCode";
                 using (SqlCommand cmd = new SqlCommand(st, conn))
                 {
                     conn.Open();
                     cmd.CommandType = CommandType.StoredProcedure;
                     // SCODE arrives as a string but the parameter is declared Int, so the value
                     // is converted when the command executes. For example, "12" is sent as 12,
                     // while a value that does not parse as an integer, such as "x", makes
                     // ExecuteReader throw.
                     cmd.Parameters.Add("@SCode", SqlDbType.Int).Value = SCODE;
                     rdr = cmd.ExecuteReader();
                     while (rdr.Read())
                     {
                         sectorList objcs = new sectorList();
                         // A NULL code throws here, as in the unfiltered list. Text columns become
                         // empty strings.
                         objcs.code = Convert.ToInt32(rdr["code"]);
                         objcs.sectorName = Convert.ToString(rdr["name"]);
                         objcs.imagepath = Convert.ToString(rdr["imagepath"]);

                         li.Add(objcs);
                     }
                     conn.Close();
                 }
             }
             return li;
         }

        //Web API for Reference Literature
        [HttpGet]
        public List<ReferenceLiterature> ReferenceLiterature(string sectorCode)
        {
            // Builds one ReferenceLiterature item per row from the evrinor database, filtered by
            // the sector code passed in.
            List<ReferenceLiterature> li = new List<ReferenceLiterature>();

            // This action switches to the evrinor connection string, which several of the
            // following actions also use.
            String cs = ConfigurationManager.ConnectionStrings["evrinor"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                string st = "usp_selectgenricinfoft";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The sectorCode string is bound to the Int parameter @SpeciCode and converted
                    // when the command runs.
                    cmd.Parameters.Add("@SpeciCode", SqlDbType.Int).Value = sectorCode;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        ReferenceLiterature objcs = new ReferenceLiterature();
                        // All three fields come through Convert.ToString, so NULL columns give
                        // empty strings and this loop never fails on a conversion.
                        objcs.companyname = Convert.ToString(rdr["companyname"]);
                        objcs.remark = Convert.ToString(rdr["remark"]);
                        // The column is read as "Link" but stored in link. SqlDataReader's name
                        // lookup tries an exact match first and then a case-insensitive one.
                        objcs.link = Convert.ToString(rdr["Link"]);

                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        //Web API to Return Sector Wise YouTube Video...
        [HttpGet]
        public List<ReferenceVideo> VideoReference(string speciCode)
        {
            // Returns video rows for one sector code, with one ReferenceVideo per row.
            List<ReferenceVideo> li = new List<ReferenceVideo>();

            String cs = ConfigurationManager.ConnectionStrings["evrinor"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                string st = "Usp_selectSectorwisevideo";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The same Int binding as the other sector filters: a string that does not
                    // parse makes execution throw.
                    cmd.Parameters.Add("@SpeciCode", SqlDbType.Int).Value = speciCode;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        ReferenceVideo objcs = new ReferenceVideo();
                        // code is the only integer column, so a NULL code is the one case in this
                        // loop that throws.
                        objcs.code = Convert.ToInt32(rdr["code"]);
                        objcs.videotitle = Convert.ToString(rdr["videotitle"]);
                        // The VideoLink column is stored under the VideoLinkurl property, so
                        // clients see the longer name.
                        objcs.VideoLinkurl = Convert.ToString(rdr["VideoLink"]);
                        objcs.thambnillimg = Convert.ToString(rdr["thambnillimg"]);
                        // sourceurl and thambnillimg are copied as text and become empty strings
                        // when NULL.
                        objcs.sourceurl = Convert.ToString(rdr["sourceurl"]);
                        
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }



        //Web API to Return Sector Wise YouTube Video Domain...
        [HttpGet]
        public List<ReferenceVideo> VideoReferenceDomain(string DspeciCode)
        {
            // This has the same row shape and column mapping as VideoReference, but calls a
            // different procedure, so both actions can share the ReferenceVideo model.
            List<ReferenceVideo> li = new List<ReferenceVideo>();

            String cs = ConfigurationManager.ConnectionStrings["evrinor"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // Only the procedure name differs from VideoReference; the parameter name and
                // columns are the same.
                string st = "Usp_selectSectorwisevideoDomain";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@SpeciCode", SqlDbType.Int).Value = DspeciCode;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        ReferenceVideo objcs = new ReferenceVideo();
                        // As in VideoReference, a NULL code throws and every text column falls
                        // back to an empty string.
                        objcs.code = Convert.ToInt32(rdr["code"]);
                        objcs.videotitle = Convert.ToString(rdr["videotitle"]);
                        objcs.VideoLinkurl = Convert.ToString(rdr["VideoLink"]);
                        objcs.thambnillimg = Convert.ToString(rdr["thambnillimg"]);
                        objcs.sourceurl = Convert.ToString(rdr["sourceurl"]);

                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        /// <summary>
        /// Returns job-preparation article rows from the evrinor database, with one
        /// InterviewSkillsArticles item per row.
        /// </summary>
        [HttpGet]
        public List<InterviewSkillsArticles> InterviewSkillsArticles(string Acode)
        {
            List<InterviewSkillsArticles> li = new List<InterviewSkillsArticles>();

            String cs = ConfigurationManager.ConnectionStrings["evrinor"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // This procedure is called with no parameters.
                string st = "Usp_SelectJob_Precept";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        InterviewSkillsArticles objcs = new InterviewSkillsArticles();
                        // All four fields are text conversions, so NULL columns give empty strings
                        // rather than exceptions.
                        objcs.companyname = Convert.ToString(rdr["companyname"]);
                        objcs.link = Convert.ToString(rdr["link"]);
                        objcs.remark = Convert.ToString(rdr["remark"]);
                        // SpeciName comes with each row, so clients can group the flat list by
                        // sector on their side.
                        objcs.SpeciName = Convert.ToString(rdr["SpeciName"]);
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        /// <summary>
        /// Reuses the InterviewSkillsArticles model for video rows. It adds a thumbnail column to
        /// the four fields the article action fills.
        /// </summary>
        [HttpGet]
        public List<InterviewSkillsArticles> InterviewSkillsVideos(string Vcode)
        {
            List<InterviewSkillsArticles> li = new List<InterviewSkillsArticles>();

            String cs = ConfigurationManager.ConnectionStrings["evrinor"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // The video counterpart of Usp_SelectJob_Precept, also called with no parameters.
                string st = "Usp_SelectJob_Precept_Video";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        InterviewSkillsArticles objcs = new InterviewSkillsArticles();
                        objcs.companyname = Convert.ToString(rdr["companyname"]);
                        objcs.link = Convert.ToString(rdr["link"]);
                        objcs.remark = Convert.ToString(rdr["remark"]);
                        objcs.SpeciName = Convert.ToString(rdr["SpeciName"]);
                        // This is the only field this action fills that the article action leaves
                        // unset.
                        objcs.thambnillimg = Convert.ToString(rdr["thambnillimg"]);
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }
        //Soft Skill Youtube

        [HttpGet]
        public List<SoftSkillsYoutube> SoftSkillsYoutube(string CategoryCode)
        {
            // Lists the soft-skill videos in one category, as SoftSkillsYoutube items.
            List<SoftSkillsYoutube> li = new List<SoftSkillsYoutube>();

            String cs = ConfigurationManager.ConnectionStrings["evrinor"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                string st = "Usp_youtubesoftskillvideo";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // CategoryCode is bound to the Int parameter @categoryID. A value that does
                    // not parse as an integer makes ExecuteReader throw.
                    cmd.Parameters.Add("@categoryID", SqlDbType.Int).Value = CategoryCode;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        SoftSkillsYoutube objcs = new SoftSkillsYoutube();
                        // The column is read as "Code" with a capital C. A NULL value throws here,
                        // while the three text columns fall back to empty strings.
                        objcs.code = Convert.ToInt32(rdr["Code"]);
                        objcs.VideoLink = Convert.ToString(rdr["VideoLink"]);
                        objcs.videotitle = Convert.ToString(rdr["videotitle"]);
                        objcs.thambnillimg = Convert.ToString(rdr["thambnillimg"]);
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        //Soft Skill CategoryCode

        [HttpGet]
        public List<SoftSkillsYoutube> SoftSkillsCategoryCode(string Code)
        {
            // Reuses SoftSkillsYoutube to return category rows. Only code and Name are set, so the
            // video fields stay unset in each item.
            List<SoftSkillsYoutube> li = new List<SoftSkillsYoutube>();

            String cs = ConfigurationManager.ConnectionStrings["evrinor"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // This procedure is called with no parameters.
                string st = "usp_selectsoftskillVideocategory";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        SoftSkillsYoutube objcs = new SoftSkillsYoutube();
                        // A NULL Code throws InvalidCastException. A NULL Name becomes an empty
                        // string.
                        objcs.code = Convert.ToInt32(rdr["Code"]);
                        objcs.Name = Convert.ToString(rdr["Name"]);
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        //Domain_NewsWire Web API


         [HttpGet]
         public List<newswire> newswire(string SectorID)
         {
             // Returns news items for one sector from the newswire database. Every column is
             // checked for NULL or empty before it is copied.
             List<newswire> li = new List<newswire>();

             String cs = ConfigurationManager.ConnectionStrings["newswire"].ConnectionString;
             using (SqlConnection conn = new SqlConnection(cs))
             {
                 // The procedure takes the sector as @speci. The same parameter name appears in
                 // domaindose and wekey against another database.
                 string st = "PR_SEARCH_STUDENT_FULLTIME";
                 using (SqlCommand cmd = new SqlCommand(st, conn))
                 {
                     conn.Open();
                     cmd.CommandType = CommandType.StoredProcedure;
                     // SectorID is converted to int at execution, so "7" is sent as 7, while
                     // "seven" makes the call throw.
                     cmd.Parameters.Add("@speci", SqlDbType.Int).Value = SectorID;
                     rdr = cmd.ExecuteReader();
                     while (rdr.Read())
                     {
                         newswire objcs = new newswire();
                         // Each column is read twice: first as a string to test for NULL or empty,
                         // since Convert.ToString gives "" for DBNull, and only then converted and
                         // assigned. A NULL codeid therefore leaves code at the model's default
                         // instead of throwing. A NULL msghead leaves msghead unset rather than
                         // empty.
                         if (Convert.ToString(rdr["codeid"]) != "")
                             objcs.code = Convert.ToInt32(rdr["codeid"]);
                         if (Convert.ToString(rdr["msghead"]) != "")
                             objcs.msghead = Convert.ToString(rdr["msghead"]);
                         // Date columns are copied as text. The server's DateTime value is
                         // formatted by Convert.ToString under the current culture, not as ISO
                         // text.
                         if (Convert.ToString(rdr["dateofref"]) != "")
                             objcs.dateofref = Convert.ToString(rdr["dateofref"]);
                         if (Convert.ToString(rdr["dof"]) != "")
                             objcs.dof = Convert.ToString(rdr["dof"]);
                         if (Convert.ToString(rdr["lastmoddate"]) != "")
                             objcs.lastmoddate = Convert.ToString(rdr["lastmoddate"]);
                         if (Convert.ToString(rdr["ldate"]) != "")
                             objcs.ldate = Convert.ToString(rdr["ldate"]);
                         if (Convert.ToString(rdr["sourceref"]) != "")
                             objcs.sourceref = Convert.ToString(rdr["sourceref"]);
                         // The URL column goes into WebURL. The actions below also use WebURL for
                         // other link or text columns.
                         if (Convert.ToString(rdr["URL"]) != "")
                             objcs.WebURL = Convert.ToString(rdr["URL"]);
                         // An item is added even when every guard failed, so the list length
                         // always equals the row count.
                         li.Add(objcs);
                     }
                     conn.Close();
                 }
             }
             return li;
         }

        //Elevate Domain Dose Web api

         [HttpGet]
        public List<newswire> domaindose(string dcode)
        {
            // Reuses the newswire model for rows whose columns have different names. The response
            // fields carry meanings that differ from the names they have in the news action.
            List<newswire> li = new List<newswire>();
            // This action reads from the CONELEVATE connection string, as do the login,
            // validation, wekey, student and helpdesk actions.
            String cs = ConfigurationManager.ConnectionStrings["CONELEVATE"].ConnectionString;

            using (SqlConnection conn = new SqlConnection(cs))

            {

                string st = "usp_elevatedomaindose";

                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // dcode is converted to an Int @speci value at execution. A value that does
                    // not parse as an integer makes the call throw.
                    cmd.Parameters.Add("@speci", SqlDbType.Int).Value = dcode;
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        newswire ab = new newswire();
                        // The guard skips NULL or empty values, so a row without a code does not
                        // abort the whole list.
                        if (Convert.ToString(rdr["code"]) != "")
                              ab.code = Convert.ToInt32(rdr["code"]);
                        // The column-to-field mapping is: description to msgtxt, url to WebURL,
                        // searchkeyword to msghead, ImageFile to sourceref, searchtitle to title,
                        // and uploadate to lastmoddate. A client reading sourceref here gets an
                        // image file value, not a source reference.
                        if (Convert.ToString(rdr["description"]) != "")
                            ab.msgtxt = Convert.ToString(rdr["description"]);
                        if (Convert.ToString(rdr["url"]) != "")
                            ab.WebURL = Convert.ToString(rdr["url"]);
                        if (Convert.ToString(rdr["searchkeyword"]) != "")
                            ab.msghead = Convert.ToString(rdr["searchkeyword"]);
                        if (Convert.ToString(rdr["ImageFile"]) != "")
                            ab.sourceref = Convert.ToString(rdr["ImageFile"]);
                        if (Convert.ToString(rdr["searchtitle"]) != "")
                            ab.title = Convert.ToString(rdr["searchtitle"]);
                        // The column is spelled uploadate, and wekey reads the same spelling.
                        // uploadate is stored as text in lastmoddate.
                        if (Convert.ToString(rdr["uploadate"]) != "")
                            ab.lastmoddate = Convert.ToString(rdr["uploadate"]);

                        li.Add(ab);

                    }

                    conn.Close();

                }
            }
            return li;
        }
       
        [HttpGet]
        public List<SoftSkillsYoutube> CompanyWiseVideo(string CompanyID)
        {
            // Returns the videos for one company. It reuses SoftSkillsYoutube, with the company's
            // name placed in the Name field.
            List<SoftSkillsYoutube> li = new List<SoftSkillsYoutube>();
            String cs = ConfigurationManager.ConnectionStrings["evrinor"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                string st = "Usp_selectCompanywisevideonew";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // CompanyID is bound as an Int, so it must parse as an integer when the
                    // command executes.
                    cmd.Parameters.Add("@CompanyID", SqlDbType.Int).Value = CompanyID;
                    
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        SoftSkillsYoutube objcs = new SoftSkillsYoutube();
                        // code is not set here, so every item keeps the model's default code. Only
                        // the four text fields below carry data.
                        objcs.VideoLink = Convert.ToString(rdr["VideoLink"]);
                        objcs.videotitle = Convert.ToString(rdr["videotitle"]);
                        objcs.thambnillimg = Convert.ToString(rdr["thambnillimg"]);
                        // The CompanyName column is stored in Name, so the same property holds a
                        // category name in SoftSkillsCategoryCode and a company name here.
                        objcs.Name = Convert.ToString(rdr["CompanyName"]);

                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        [HttpGet]
        public List<sectorList> selectCompanyList(string sector)
        {
            // Returns a company list from the Velrotec database as sectorList items, with the
            // company name placed in sectorName.
            List<sectorList> li = new List<sectorList>();

            // Velrotec is the fourth connection string. It is used only by this action and
            // GetChaptersListWithUploadIC.
            String cs = ConfigurationManager.ConnectionStrings["Velrotec"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
            
           


                // This procedure is called with no parameters.
                string st = "usp_companylist";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        sectorList objcs = new sectorList();
                        // Code and Name are stored in code and sectorName. imagepath is left unset
                        // for every item.
                        objcs.code = Convert.ToInt32(rdr["Code"]);
                        objcs.sectorName = Convert.ToString(rdr["Name"]);
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
       }

        [HttpGet]
        public List<SoftSkillsYoutube> GetChaptersListWithUploadIC(string SubjectCode, string SectorCode)
        {
            // Returns chapter rows as SoftSkillsYoutube items from the Velrotec database, with two
            // query-string values bound as Int parameters.
            List<SoftSkillsYoutube> li = new List<SoftSkillsYoutube>();

           
            String cs = ConfigurationManager.ConnectionStrings["Velrotec"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {

                // The procedure takes both @SubjectCode and @CompanyID, each declared Int and
                // converted from its string argument at execution.
                string st = "PR_ELearningMCQs_GetChaptersListWithUploadIC";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@SubjectCode", SqlDbType.Int).Value = SectorCode;
                    cmd.Parameters.Add("@CompanyID", SqlDbType.Int).Value = SubjectCode;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        SoftSkillsYoutube objcs = new SoftSkillsYoutube();
                        // Two integer columns are read here, Code and companyid. A NULL in either
                        // one throws and ends the request.
                        objcs.code = Convert.ToInt32(rdr["Code"]);
                        objcs.Name = Convert.ToString(rdr["ChapterName"]);
                        // SubjectCode is kept as a string in sCode, so a NULL subject becomes an
                        // empty string rather than failing.
                        objcs.sCode = Convert.ToString(rdr["SubjectCode"]);
                        objcs.companyID = Convert.ToInt32(rdr["companyid"]);
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        [HttpGet]
        public List<sectorList> selectverticlelist(string sectorverticleID)
        {
            // Returns the vertical list from the evrinor database, with the code and name of each
            // row placed in a sectorList.
            List<sectorList> li = new List<sectorList>();

            String cs = ConfigurationManager.ConnectionStrings["evrinor"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // bindverticle is called with no parameters.
                string st = "bindverticle";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;

                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        sectorList objcs = new sectorList();
                        // A NULL code throws here, and a NULL name becomes an empty string.
                        objcs.code = Convert.ToInt32(rdr["code"]);
                        objcs.sectorName = Convert.ToString(rdr["name"]);
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        //Job Profile Field
        [HttpGet]
        public List<Jobdetails> selectJobdetails(string companyID, string sectorID)
        {
            // Returns job detail rows from the evrinor database, one Jobdetails per row, filtered
            // by two Int parameters.
            List<Jobdetails> li = new List<Jobdetails>();

            String cs = ConfigurationManager.ConnectionStrings["evrinor"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // The procedure takes @SectorCode and @VerticalCode, and both are converted from
                // strings when the command executes.
                string st = "usp_selectJobdetails";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@SectorCode", SqlDbType.Int).Value = companyID;
                    cmd.Parameters.Add("@VerticalCode", SqlDbType.Int).Value = sectorID;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        Jobdetails objcs = new Jobdetails();
                        // Code and SectorCode are the only integer columns, so a NULL in either
                        // one is the case that throws.
                        objcs.Code = Convert.ToInt32(rdr["Code"]);
                        objcs.SectorCode = Convert.ToInt32(rdr["SectorCode"]);
                        objcs.Name = Convert.ToString(rdr["Name"]);
                        objcs.CompanyName = Convert.ToString(rdr["CompanyName"]);
                        objcs.Designation = Convert.ToString(rdr["Designation"]);
                        // LastModeDate and PostedDate are copied as text, formatted by
                        // Convert.ToString under the current culture if the columns are dates.
                        objcs.LastModeDate = Convert.ToString(rdr["LastModeDate"]);
                        objcs.PostedDate = Convert.ToString(rdr["PostedDate"]);
                        objcs.FilePath = Convert.ToString(rdr["FilePath"]);
                        // FilePath and WebAddress are passed through unchanged, and NULL becomes
                        // an empty string.
                        objcs.WebAddress = Convert.ToString(rdr["WebAddress"]);
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        //verticle web api
        [HttpGet]
        public List<Jobdetails> verticleList(string companyID, string ID)
        {
            // Reuses the Jobdetails model for a short row shape that fills only SectorCode and
            // Name.
            List<Jobdetails> li = new List<Jobdetails>();

            String cs = ConfigurationManager.ConnectionStrings["evrinor"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // sector_list receives the same two Int parameters, with the same names, as
                // usp_selectJobdetails.
                string st = "sector_list";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@SectorCode", SqlDbType.Int).Value = companyID;
                    cmd.Parameters.Add("@VerticalCode", SqlDbType.Int).Value = ID;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        Jobdetails objcs = new Jobdetails();

                        // A NULL SectorCode throws InvalidCastException. The other Jobdetails
                        // fields stay unset.
                        objcs.SectorCode = Convert.ToInt32(rdr["SectorCode"]);
                        objcs.Name = Convert.ToString(rdr["Name"]);

                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        //Login
        [HttpGet]
        public List<LoginSignup> LoginSignup(string UserID, string Password)
        {
            // Sends the given user ID and password to a procedure and returns whatever rows it
            // produces as LoginSignup items. When there are no rows, the response is an empty
            // list.
            List<LoginSignup> li = new List<LoginSignup>();

            String cs = ConfigurationManager.ConnectionStrings["CONELEVATE"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // This runs against the CONELEVATE database.
                string st = "usp_select_studentdetailselevator";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Both values are bound as NVarChar without a declared size, so the provider
                    // infers the size from each string's length.
                    cmd.Parameters.Add("@UserID", SqlDbType.NVarChar).Value = UserID;
                    cmd.Parameters.Add("@Password", SqlDbType.NVarChar).Value = Password;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        LoginSignup objcs = new LoginSignup();
                        // msg is read from every row, so each item carries the procedure's own
                        // message text.
                        objcs.msg = Convert.ToString(rdr["msg"]);
                        objcs.studentName = Convert.ToString(rdr["Name"]);
                        // The IntrestedArea column goes into sectorCode as text.
                        objcs.sectorCode = Convert.ToString(rdr["IntrestedArea"]);
                        // Code is the only integer column here, so a NULL Code throws and the
                        // request fails instead of returning a list.
                        objcs.Code =  Convert.ToInt32(rdr["Code"]);
                        objcs.Token = Convert.ToString(rdr["Token"]);
                        // PaidStatus is stored as a string in Paid, whatever type the column has
                        // on the server.
                        objcs.Paid = Convert.ToString(rdr["PaidStatus"]);
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        //validate job 
        [HttpGet]
        public List<newswire> validjobdes(string jdcode)
        {
            // Returns one newswire item per row from the job-profile check procedure. Only msgtxt
            // is filled, from institutename.
            List<newswire> li = new List<newswire>();

            String cs = ConfigurationManager.ConnectionStrings["CONELEVATE"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // usp_jobprofilecheck takes a single Int @code.
                string st = "usp_jobprofilecheck";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // jdcode is converted to int at execution, so "15" is sent as 15 and a value
                    // that does not parse makes the call throw.
                    cmd.Parameters.Add("@code", SqlDbType.Int).Value = jdcode;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        newswire objcs = new newswire();
                        // When institutename is NULL or empty, the item is still added but msgtxt
                        // stays unset. The list length therefore always matches the row count.
                        if (Convert.ToString(rdr["institutename"]) != "")
                            objcs.msgtxt = Convert.ToString(rdr["institutename"]);
                        
                         li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        //webkey

        [HttpGet]
        public List<newswire> wekey(string wekeycode)
        {
            // This has the same flow as domaindose, but calls a different procedure and maps
            // pdfurl, rather than url, into WebURL.
            List<newswire> li = new List<newswire>();
            String cs = ConfigurationManager.ConnectionStrings["CONELEVATE"].ConnectionString;

            using (SqlConnection conn = new SqlConnection(cs))

            {

                // This procedure takes the same @speci Int parameter as domaindose.
                string st = "usp_wekey_select";

                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@speci", SqlDbType.Int).Value = wekeycode;
                    rdr = cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        newswire ab = new newswire();
                        // Every column goes through the empty-string guard, so NULL values leave
                        // fields unset instead of throwing.
                        if (Convert.ToString(rdr["code"]) != "")
                            ab.code = Convert.ToInt32(rdr["code"]);
                        // The mapping is: title to msgtxt, pdfurl to WebURL, searchkeyword to
                        // msghead, imagefile to sourceref, and uploadate to lastmoddate. title
                        // goes to msgtxt here, whereas domaindose puts searchtitle into title.
                        if (Convert.ToString(rdr["title"]) != "")
                            ab.msgtxt = Convert.ToString(rdr["title"]);
                        if (Convert.ToString(rdr["pdfurl"]) != "")
                            ab.WebURL = Convert.ToString(rdr["pdfurl"]);
                        if (Convert.ToString(rdr["searchkeyword"]) != "")
                            ab.msghead = Convert.ToString(rdr["searchkeyword"]);
                        if (Convert.ToString(rdr["imagefile"]) != "")
                            ab.sourceref = Convert.ToString(rdr["imagefile"]);
                        if (Convert.ToString(rdr["uploadate"]) != "")
                            ab.lastmoddate = Convert.ToString(rdr["uploadate"]);

                        li.Add(ab);

                    }

                    conn.Close();

                }
            }
            return li;
        }

        //Student Login
        [HttpGet]
        public List<StudentDetail> StudentLogin(string Email)
        {
            // Looks up student rows by email and returns one StudentDetail per row.
            List<StudentDetail> li = new List<StudentDetail>();

            String cs = ConfigurationManager.ConnectionStrings["CONELEVATE"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // sp_SelectStudent runs against CONELEVATE with a single NVarChar @Email.
                string st = "sp_SelectStudent";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Email is passed as given, with no trimming or case change in this code.
                    cmd.Parameters.Add("@Email", SqlDbType.NVarChar).Value = Email;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        StudentDetail objcs = new StudentDetail();
                        // All five fields are text conversions, so NULL columns give empty strings
                        // and the loop cannot fail on a conversion.
                        objcs.Name = Convert.ToString(rdr["Name"]);
                        objcs.Email = Convert.ToString(rdr["Email"]);
                        objcs.MobileNo = Convert.ToString(rdr["MobileNo"]);
                        objcs.Programname = Convert.ToString(rdr["Programname"]);
                        objcs.Institutename = Convert.ToString(rdr["Institutename"]);
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }

        //helpdesk
        [HttpGet]
        public List<newswire> helpdesk(string hdcode)
        {
            // Returns help-desk contact rows packed into the newswire model. The columns are
            // uppercase and none of them is an integer.
            List<newswire> li = new List<newswire>();

            String cs = ConfigurationManager.ConnectionStrings["CONELEVATE"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(cs))
            {
                // usp_helpdeskdata takes a single Int @code, converted from hdcode at execution.
                string st = "usp_helpdeskdata";
                using (SqlCommand cmd = new SqlCommand(st, conn))
                {
                    conn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@code", SqlDbType.Int).Value = hdcode;
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                       newswire objcs = new newswire();
                        // The mapping is: NAME to msghead, MOBILENO to msgtxt, EMAIL to sourceref,
                        // INSTITUTENAME to title, and PROGRAMNAME to WebURL. Clients must read
                        // WebURL as a program name for this action.
                        if (Convert.ToString(rdr["NAME"]) != "")
                            objcs.msghead = Convert.ToString(rdr["NAME"]);
                        if (Convert.ToString(rdr["MOBILENO"]) != "")
                            objcs.msgtxt = Convert.ToString(rdr["MOBILENO"]);
                        if (Convert.ToString(rdr["EMAIL"]) != "")
                            objcs.sourceref = Convert.ToString(rdr["EMAIL"]);
                        if (Convert.ToString(rdr["INSTITUTENAME"]) != "")
                            objcs.title = Convert.ToString(rdr["INSTITUTENAME"]);
                        if (Convert.ToString(rdr["PROGRAMNAME"]) != "")
                            objcs.WebURL = Convert.ToString(rdr["PROGRAMNAME"]);
                        // Every guard is a text comparison, so this loop has no conversion that
                        // can throw. A row that is entirely NULL still yields an item with every
                        // field unset.
                        li.Add(objcs);
                    }
                    conn.Close();
                }
            }
            return li;
        }
        }
}
