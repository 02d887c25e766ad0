/*
 * Loads the figures shown on the management start page. For the user name held in session, one
 * query returns how many log rows that user has, plus a client IP and add time taken from the
 * user's two newest rows. A second query counts rows in the article, discussion, custom-class,
 * resource and user-info tables. It counts them overall and for today, yesterday, the current
 * Sunday-to-Saturday week and the current month. Each query is a single SELECT of scalar
 * subqueries, so it yields one row whose columns are copied into public string fields. The login
 * reader is closed before the statistics reader is opened.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.Build;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Action;
using System.Text;
using System.Data.SqlClient;
using MelnoLia.Config;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage
{
    public partial class Index : ManageBasicPage
    {
        /// <summary>
        /// Login summary for the session user. When the user has no log rows the subqueries give
        /// NULL, DBNull.ToString() gives an empty string, and logcount reads 0.
        /// </summary>
        public string App_UserName = string.Empty;
        public string logcount = string.Empty;
        public string sip = string.Empty;
        public string stime = string.Empty;

        /// <summary>
        /// Set to a fixed literal only when the session holds a user name; otherwise it stays
        /// empty.
        /// </summary>
        public string sysversion = string.Empty;

        /// <summary>
        /// Row counts copied from the statistics query's columns of the same name. No suffix means
        /// all rows; suffixes 1 to 4 restrict by add time to today, yesterday, this
        /// Sunday-to-Saturday week and this calendar month.
        /// </summary>
        public string C_art = string.Empty;
        public string C_photoclass = string.Empty;
        public string C_video = string.Empty;
        public string C_soft = string.Empty;
        public string C_discuss = string.Empty;
        public string C_customclass = string.Empty;
        public string C_res = string.Empty;
        public string C_usersinfo = string.Empty;

        public string C_art1 = string.Empty;
        public string C_photoclass1 = string.Empty;
        public string C_video1 = string.Empty;
        public string C_soft1 = string.Empty;
        public string C_discuss1 = string.Empty;
        public string C_customclass1 = string.Empty;
        public string C_res1 = string.Empty;
        public string C_usersinfo1 = string.Empty;

        public string C_art2 = string.Empty;
        public string C_photoclass2 = string.Empty;
        public string C_video2 = string.Empty;
        public string C_soft2 = string.Empty;
        public string C_discuss2 = string.Empty;
        public string C_customclass2 = string.Empty;
        public string C_res2 = string.Empty;
        public string C_usersinfo2 = string.Empty;

        public string C_art3 = string.Empty;
        public string C_photoclass3 = string.Empty;
        public string C_video3 = string.Empty;
        public string C_soft3 = string.Empty;
        public string C_discuss3 = string.Empty;
        public string C_customclass3 = string.Empty;
        public string C_res3 = string.Empty;
        public string C_usersinfo3 = string.Empty;

        public string C_art4 = string.Empty;
        public string C_photoclass4 = string.Empty;
        public string C_video4 = string.Empty;
        public string C_soft4 = string.Empty;
        public string C_discuss4 = string.Empty;
        public string C_customclass4 = string.Empty;
        public string C_res4 = string.Empty;
        public string C_usersinfo4 = string.Empty;



        protected void Page_Load(object sender, EventArgs e)
        { 
        // Without a session user name, App_UserName stays empty and the log query below still runs
        // with an empty name in its WHERE clauses.
        if (Session["App_UserName"] != null)
        {
            App_UserName = Session["App_UserName"].ToString(); 
            sysversion = "3.1.3"; 
        }

             
            #region  将用户上次登录日志加载到后台 

            // Doubles each single quote so the name stays inside its quoted SQL literal, e.g. a'b
            // becomes a''b.
            string safeUserName = App_UserName.Replace("'", "''");

            StringBuilder sql_login = new StringBuilder();
            sql_login.Append("select (select count(*) from dorbefen_System_Log where sys_log_username='" + safeUserName + "') as logcount");
            // sip takes the two newest rows by sys_log_id, then the lower id of the two, i.e. the
            // second-newest row; with a single row, that row's IP is returned.
            sql_login.Append(",(select top 1 T.sys_log_cli_ip from (select top 2 sys_log_id, sys_log_cli_ip from dorbefen_System_Log where sys_log_username='" + safeUserName + "' order by sys_log_id desc) T order by T.sys_log_id asc) sip");
            // stime orders the same two rows by sys_log_addtime instead of id, so it is the
            // earlier add time of the two; it matches the sip row when ids and times rise
            // together.
            sql_login.Append(",(select top 1 * from (select top 2 sys_log_addtime from dorbefen_System_Log where sys_log_username='" + safeUserName + "' order by sys_log_id desc) T order by T.sys_log_addtime asc) as stime");
            // The SELECT has no FROM, so it yields exactly one row and the loop body runs once.
            SqlDataReader sdr_login = DbHelperSQL.ExecuteReader(sql_login.ToString());
            while (sdr_login.Read())
            {
                logcount = sdr_login["logcount"].ToString();
                sip = sdr_login["sip"].ToString();
                stime = sdr_login["stime"].ToString();
            }
            sdr_login.Close();
            #endregion 


            #region  将最新发布加载到后台

            // One SELECT with a scalar subquery per count. Every clause ends in a comma except the
            // last one (C_usersinfo4), so adding or removing a clause must keep that pattern.
            StringBuilder sql = new StringBuilder();

            sql.Append("select (select count(*) from dorbefen_Article) C_art,");

           


            sql.Append("(select count(*) from dorbefen_Discuss) C_discuss,");

            sql.Append("(select count(*) from dorbefen_CustomClass) C_customclass,");
            sql.Append("(select count(*) from dorbefen_Res) C_res,");
            sql.Append("(select count(*) from dorbefen_UsersInfo) C_usersinfo,");

            DateTime d1_start, d1_end;
            // Today's bounds run from midnight to 23:59:59 on the server's local date, and BETWEEN
            // includes both ends.
            d1_start = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            d1_end = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + "  23:59:59"); ;

            sql.Append("(select count(*) from dorbefen_Article where art_addtime between '" + d1_start + "' and '" + d1_end + "') C_art1,");

           

            sql.Append("(select count(*) from dorbefen_Discuss where AddTime between '" + d1_start + "' and '" + d1_end + "') C_discuss1,");
            sql.Append("(select count(*) from dorbefen_CustomClass where cc_addtime between '" + d1_start + "' and '" + d1_end + "') C_customclass1,");
            sql.Append("(select count(*) from dorbefen_Res where res_addtime between '" + d1_start + "' and '" + d1_end + "') C_res1,");
            sql.Append("(select count(*) from dorbefen_UsersInfo where ui_addtime between '" + d1_start + "' and '" + d1_end + "') C_usersinfo1,");


            DateTime d2_start, d2_end;
            // Yesterday: today's date at midnight moved back one day, then widened to 00:00:00
            // through 23:59:59. d1_start and d1_end are reused here as scratch variables.
            d1_start = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + "");
            d1_start = d1_start.AddDays(-1);
            d2_start = Convert.ToDateTime(d1_start.ToString("yyyy-MM-dd") + " 00:00:00");
            d1_end = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + "");
            d1_end = d1_end.AddDays(-1);
            d2_end = Convert.ToDateTime(d1_end.ToString("yyyy-MM-dd") + "  23:59:59"); ;



            sql.Append("(select count(*) from dorbefen_Article where art_addtime between '" + d2_start + "' and '" + d2_end + "') C_art2,");

           

            sql.Append("(select count(*) from dorbefen_Discuss where AddTime between '" + d2_start + "' and '" + d2_end + "') C_discuss2,");
            sql.Append("(select count(*) from dorbefen_CustomClass where cc_addtime between '" + d2_start + "' and '" + d2_end + "') C_customclass2,");
            sql.Append("(select count(*) from dorbefen_Res where res_addtime between '" + d2_start + "' and '" + d2_end + "') C_res2,");
            sql.Append("(select count(*) from dorbefen_UsersInfo where ui_addtime between '" + d2_start + "' and '" + d2_end + "') C_usersinfo2,");

            //本周登录注册情况
            DateTime d3_start, d3_end;
            d1_start = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + "");
            // DayOfWeek counts Sunday as 0, so on a Wednesday (3) the start moves back 3 days to
            // Sunday and the end moves forward 6-3=3 days to Saturday.
            d1_start = d1_start.AddDays(0 - Convert.ToInt16(DateTime.Now.DayOfWeek));  //周日 
            d3_start = Convert.ToDateTime(d1_start.ToString("yyyy-MM-dd") + " 00:00:00");
            d1_end = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + "");
            d1_end = d1_end.AddDays(6 - Convert.ToInt16(DateTime.Now.DayOfWeek));  //周六 
            d3_end = Convert.ToDateTime(d1_end.ToString("yyyy-MM-dd") + "  23:59:59"); ;


            sql.Append("(select count(*) from dorbefen_Article where art_addtime between '" + d3_start + "' and '" + d3_end + "') C_art3,");

            

            sql.Append("(select count(*) from dorbefen_Discuss where AddTime between '" + d3_start + "' and '" + d3_end + "') C_discuss3,");
            sql.Append("(select count(*) from dorbefen_CustomClass where cc_addtime between '" + d3_start + "' and '" + d3_end + "') C_customclass3,");
            sql.Append("(select count(*) from dorbefen_Res where res_addtime between '" + d3_start + "' and '" + d3_end + "') C_res3,");
            sql.Append("(select count(*) from dorbefen_UsersInfo where ui_addtime between '" + d3_start + "' and '" + d3_end + "') C_usersinfo3,");

            DateTime dt0 = Convert.ToDateTime(DateTime.Now);        //取得当月第一天   
            // Subtracting Day-1 days lands on the 1st: on the 17th, AddDays(1-17) goes back 16
            // days. The time of day is kept here but dropped below by the yyyy-MM-dd formatting.
            DateTime dt1 = dt0.AddDays(1 - Convert.ToDateTime(dt0.ToString()).Day);
            DateTime d4_start, d4_end;
            d1_start = dt1;
            // One month after the 1st, minus one day, is the month's last day, e.g. the 30th in a
            // 30-day month; AddMonths absorbs the different month lengths.
            d1_end = dt1.AddMonths(1).AddDays(-1);      //取得当月最后一天  


            d4_start = Convert.ToDateTime(d1_start.ToString("yyyy-MM-dd") + " 00:00:00");
            d4_end = Convert.ToDateTime(d1_end.ToString("yyyy-MM-dd") + "  23:59:59"); ;

           
            sql.Append("(select count(*) from dorbefen_Article where art_addtime between '" + d4_start + "' and '" + d4_end + "') C_art4,");

            

            sql.Append("(select count(*) from dorbefen_Discuss where AddTime between '" + d4_start + "' and '" + d4_end + "') C_discuss4,");
            sql.Append("(select count(*) from dorbefen_CustomClass where cc_addtime between '" + d4_start + "' and '" + d4_end + "') C_customclass4,");
            sql.Append("(select count(*) from dorbefen_Res where res_addtime between '" + d4_start + "' and '" + d4_end + "') C_res4,");
            // Last clause, so no trailing comma.
            sql.Append("(select count(*) from dorbefen_UsersInfo where ui_addtime between '" + d4_start + "' and '" + d4_end + "') C_usersinfo4");


            SqlDataReader sdr = DbHelperSQL.ExecuteReader(sql.ToString());

            // An exception while reading is swallowed; fields not yet copied keep their earlier
            // values.
            try
            {
                // Only one row comes back; each column value becomes a string through ToString().
                while (sdr.Read())
                {
                    C_art = sdr["C_art"].ToString();
                    
                    C_discuss = sdr["C_discuss"].ToString();
                    C_customclass = sdr["C_customclass"].ToString();
                    C_res = sdr["C_res"].ToString();


                    C_usersinfo = sdr["C_usersinfo"].ToString();
                    C_art1 = sdr["C_art1"].ToString();
                   
                    C_discuss1 = sdr["C_discuss1"].ToString();
                    C_customclass1 = sdr["C_customclass1"].ToString();
                    C_res1 = sdr["C_res1"].ToString();
                    C_usersinfo1 = sdr["C_usersinfo1"].ToString();
                    C_art2 = sdr["C_art2"].ToString();
                    
                    C_discuss2 = sdr["C_discuss2"].ToString();
                    C_customclass2 = sdr["C_customclass2"].ToString();
                    C_res2 = sdr["C_res2"].ToString();
                    C_usersinfo2 = sdr["C_usersinfo2"].ToString();
                    C_art3 = sdr["C_art3"].ToString();
                   
                    C_discuss3 = sdr["C_discuss3"].ToString();
                    C_customclass3 = sdr["C_customclass3"].ToString();
                    C_res3 = sdr["C_res3"].ToString();
                    C_usersinfo3 = sdr["C_usersinfo3"].ToString();
                    C_art4 = sdr["C_art4"].ToString();
                   
                    C_discuss4 = sdr["C_discuss4"].ToString();
                    C_customclass4 = sdr["C_customclass4"].ToString();
                    C_res4 = sdr["C_res4"].ToString();
                    C_usersinfo4 = sdr["C_usersinfo4"].ToString();


                }
                sdr.Close();

            }
            catch
            {
            }





            #endregion  
        }
        
    }
}
