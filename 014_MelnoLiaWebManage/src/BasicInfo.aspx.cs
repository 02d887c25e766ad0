/*
 * Fills an admin dashboard page with three kinds of data on each load. First comes the current
 * user's login history from the system log table. Next come content counts per table for all time,
 * today, yesterday, this week and this month. Last come server, runtime and session facts read
 * from the request, environment, registry and process. Database results are kept in public string
 * fields, while server facts go straight into the Label controls. The login query runs before the
 * count query, and each is plain SQL text sent through DbHelperSQL.ExecuteReader that yields a
 * single row.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using System.Data.SqlClient;
using System.Text;
using System.Diagnostics;
using System.Globalization;

namespace MelnoLia.Web.Manage
{
    public class BasicInfo : System.Web.UI.Page
    {
        /// <summary>
        /// Each of these labels is set once near the end of Page_Load from request, environment or
        /// process data.
        /// </summary>
        protected Label lbServerName;
        protected Label lbIp;
        protected Label lbDomain;
        protected Label lbPort;
        protected Label lbIISVer;
        protected Label lbPhPath;
        protected Label lbOperat;
        protected Label lbSystemPath;
        protected Label lbTimeOut;
        protected Label lbLan;
        protected Label lbAspnetVer;
        protected Label lbCurrentTime;
        protected Label lbIEVer;
        protected Label lbServerLastStartToNow;
        protected Label lbLogicDriver;
        protected Label lbCpuNum;
        protected Label lbCpuType;
        protected Label lbMemory;
        protected Label lbMemoryPro;
        protected Label lbMemoryNet;
        protected Label lbSessionNum;
        protected Label lbSession;
        protected Label lbUser;

        /// <summary>
        /// Filled from session; stays empty when the session holds no App_UserName entry, and is
        /// still used in the log queries.
        /// </summary>
        public string App_UserName = string.Empty;

        /// <summary>
        /// Total log rows for the user, plus the client IP and add time taken from the
        /// second-newest of that user's log rows.
        /// </summary>
        public string logcount = string.Empty;
        public string sip = string.Empty;
        public string stime = string.Empty;

        /// <summary>
        /// Totals over each whole table; the groups suffixed 1, 2, 3 and 4 hold the same counts
        /// limited to today, yesterday, the Sunday-to-Saturday week and the calendar month.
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
            if (Session["App_UserName"] != null) {
                App_UserName = Session["App_UserName"].ToString();
            }

            //用户登录日志
            StringBuilder loginStrb = new StringBuilder();
            // The outer select has no FROM, so it yields exactly one row of three scalar
            // subqueries; single quotes in the user name are doubled so the name stays one SQL
            // string literal.
            loginStrb.Append("select (select count(*) from dorbefen_System_Log where sys_log_username='" + App_UserName.Replace("'", "''") + "') as logcount");
            // Top 2 by descending id, then top 1 ascending, picks the second-newest row: ids 9, 7
            // and 5 give 9 and 7, then 7. With one row that row is used; with none the column is
            // NULL.
            loginStrb.Append(",(select top 1 T.sys_log_cli_ip from (select top 2 sys_log_id, sys_log_cli_ip from dorbefen_System_Log where sys_log_username='" + App_UserName.Replace("'", "''") + "' order by sys_log_id desc) T order by T.sys_log_id asc) sip");
            // Same newest pair by id, but the outer pick orders by add time, so it returns the
            // earlier add time of those two rows.
            loginStrb.Append(",(select top 1 * from (select top 2 sys_log_addtime from dorbefen_System_Log where sys_log_username='" + App_UserName.Replace("'", "''") + "' order by sys_log_id desc) T order by T.sys_log_addtime asc) as stime");
            SqlDataReader loginDR = DbHelperSQL.ExecuteReader(loginStrb.ToString());
            // Runs once for the single row; a NULL column becomes an empty string through
            // DBNull.ToString.
            while (loginDR.Read()) {
                logcount = loginDR["logcount"].ToString();
                sip = loginDR["sip"].ToString();
                stime = loginDR["stime"].ToString();
            }
            // Released here, before the count query opens its own reader.
            loginDR.Close();


            //取一周得时间
            DateTime minWeek;
            DateTime maxWeek;

            //取一月得时间
            DateTime minMonth;
            DateTime maxMonth;

            DateTime date = DateTime.Now;


            StringBuilder strb = new StringBuilder();
            // One statement of 40 scalar subqueries, five groups of eight tables, read back as one
            // row; every subquery ends with a comma except the last, C_usersinfo4.
            strb.Append("select (select count(*) from dorbefen_Article) C_art,");
            strb.Append("(select count(*) from dorbefen_PhotoClass) C_photoclass,");
            strb.Append("(select count(*) from dorbefen_Video) C_video,");
            strb.Append("(select count(*) from dorbefen_Soft) C_soft,");
            strb.Append("(select count(*) from dorbefen_Discuss) C_discuss,");
            strb.Append("(select count(*) from dorbefen_CustomClass) C_customclass,");
            strb.Append("(select count(*) from dorbefen_Res) C_res,");
            strb.Append("(select count(*) from dorbefen_UsersInfo) C_usersinfo,");

            //取今日得时间
            DateTime minDay;
            DateTime maxDay;
            date = DateTime.Now;
            // Bounds come from formatting to a date string and parsing back with a time appended,
            // so 14:30 today becomes 00:00:00 to 23:59:59 of today.
            minDay = Convert.ToDateTime(date.ToString("yyyy-MM-dd") + " 00:00:00");
            date = DateTime.Now;
            maxDay = Convert.ToDateTime(date.ToString("yyyy-MM-dd") + "  23:59:59");

            // Each DateTime is turned into text with the current culture's default format when
            // concatenated, so SQL Server must be able to parse that format; BETWEEN includes both
            // ends.
            strb.Append("(select count(*) from dorbefen_Article where art_addtime between '" + minDay + "' and '" + maxDay + "') C_art1,");
            strb.Append("(select count(*) from dorbefen_PhotoClass where pc_addtime between '" + minDay + "' and '" + maxDay + "') C_photoclass1,");
            strb.Append("(select count(*) from dorbefen_Video where v_addtime between '" + minDay + "' and '" + maxDay + "') C_video1,");
            strb.Append("(select count(*) from dorbefen_Soft where s_addtime between '" + minDay + "' and '" + maxDay + "') C_soft1,");
            strb.Append("(select count(*) from dorbefen_Discuss where dis_addtime between '" + minDay + "' and '" + maxDay + "') C_discuss1,");
            strb.Append("(select count(*) from dorbefen_CustomClass where cc_addtime between '" + minDay + "' and '" + maxDay + "') C_customclass1,");
            strb.Append("(select count(*) from dorbefen_Res where res_addtime between '" + minDay + "' and '" + maxDay + "') C_res1,");
            strb.Append("(select count(*) from dorbefen_UsersInfo where ui_addtime between '" + minDay + "' and '" + maxDay + "') C_usersinfo1,");

            //取昨日得时间
            DateTime minYDay;
            DateTime maxYDay;
            date = DateTime.Now;
            // Stepping back a day before formatting handles month and year changes: on the 1st of
            // a month this yields the last day of the previous month.
            date = date.AddDays(-1);
            minYDay = Convert.ToDateTime(date.ToString("yyyy-MM-dd") + " 00:00:00");
            date = DateTime.Now;
            date = date.AddDays(-1);
            maxYDay = Convert.ToDateTime(date.ToString("yyyy-MM-dd") + "  23:59:59");
            strb.Append("(select count(*) from dorbefen_Article where art_addtime between '" + minYDay + "' and '" + maxYDay + "') C_art2,");
            strb.Append("(select count(*) from dorbefen_PhotoClass where pc_addtime between '" + minYDay + "' and '" + maxYDay + "') C_photoclass2,");
            strb.Append("(select count(*) from dorbefen_Video where v_addtime between '" + minYDay + "' and '" + maxYDay + "') C_video2,");
            strb.Append("(select count(*) from dorbefen_Soft where s_addtime between '" + minYDay + "' and '" + maxYDay + "') C_soft2,");
            strb.Append("(select count(*) from dorbefen_Discuss where dis_addtime between '" + minYDay + "' and '" + maxYDay + "') C_discuss2,");
            strb.Append("(select count(*) from dorbefen_CustomClass where cc_addtime between '" + minYDay + "' and '" + maxYDay + "') C_customclass2,");
            strb.Append("(select count(*) from dorbefen_Res where res_addtime between '" + minYDay + "' and '" + maxYDay + "') C_res2,");
            strb.Append("(select count(*) from dorbefen_UsersInfo where ui_addtime between '" + minYDay + "' and '" + maxYDay + "') C_usersinfo2,");

            
            date = DateTime.Now;
            //你系统所在地区得一周得开始日期和周结束日期
            date = date.AddDays(Convert.ToDouble(-Convert.ToInt16(DateTime.Now.DayOfWeek)));    //取周首日	
            minWeek = Convert.ToDateTime(date.ToString("yyyy-MM-dd") + " 00:00:00");
            date = DateTime.Now;
            // Adding 6 minus the same value lands on Saturday: Wednesday moves forward 3 days,
            // Saturday stays put, Sunday moves forward 6.
            date = date.AddDays(Convert.ToDouble(6 - Convert.ToInt16(DateTime.Now.DayOfWeek))); //取周结日期(从每周日开始算起,周六结束)
            maxWeek = Convert.ToDateTime(date.ToString("yyyy-MM-dd") + "  23:59:59");
            strb.Append("(select count(*) from dorbefen_Article where art_addtime between '" + minWeek + "' and '" + maxWeek + "') C_art3,");
            strb.Append("(select count(*) from dorbefen_PhotoClass where pc_addtime between '" + minWeek + "' and '" + maxWeek + "') C_photoclass3,");
            strb.Append("(select count(*) from dorbefen_Video where v_addtime between '" + minWeek + "' and '" + maxWeek + "') C_video3,");
            strb.Append("(select count(*) from dorbefen_Soft where s_addtime between '" + minWeek + "' and '" + maxWeek + "') C_soft3,");
            strb.Append("(select count(*) from dorbefen_Discuss where dis_addtime between '" + minWeek + "' and '" + maxWeek + "') C_discuss3,");
            strb.Append("(select count(*) from dorbefen_CustomClass where cc_addtime between '" + minWeek + "' and '" + maxWeek + "') C_customclass3,");
            strb.Append("(select count(*) from dorbefen_Res where res_addtime between '" + minWeek + "' and '" + maxWeek + "') C_res3,");
            strb.Append("(select count(*) from dorbefen_UsersInfo where ui_addtime between '" + minWeek + "' and '" + maxWeek + "') C_usersinfo3,");


            date = DateTime.Now;
            DateTime dt = Convert.ToDateTime(date.ToString().ToString());
            // Going back Day minus one days reaches the 1st: the 17th goes back 16 days.
            minMonth = dt.AddDays(1 - dt.Day);                  //本月第一天
            // The first day of next month minus one day gives this month's last day for 28, 29, 30
            // or 31 day months alike.
            date = minMonth.AddMonths(1);
            maxMonth = date.AddDays(-1);                        //本月最后一天
            minMonth = Convert.ToDateTime(minMonth.ToString("yyyy-MM-dd") + " 00:00:00");
            maxMonth = Convert.ToDateTime(maxMonth.ToString("yyyy-MM-dd") + "  23:59:59");
            strb.Append("(select count(*) from dorbefen_Article where art_addtime between '" + minMonth + "' and '" + maxMonth + "') C_art4,");
            strb.Append("(select count(*) from dorbefen_PhotoClass where pc_addtime between '" + minMonth + "' and '" + maxMonth + "') C_photoclass4,");
            strb.Append("(select count(*) from dorbefen_Video where v_addtime between '" + minMonth + "' and '" + maxMonth + "') C_video4,");
            strb.Append("(select count(*) from dorbefen_Soft where s_addtime between '" + minMonth + "' and '" + maxMonth + "') C_soft4,");
            strb.Append("(select count(*) from dorbefen_Discuss where dis_addtime between '" + minMonth + "' and '" + maxMonth + "') C_discuss4,");
            strb.Append("(select count(*) from dorbefen_CustomClass where cc_addtime between '" + minMonth + "' and '" + maxMonth + "') C_customclass4,");
            strb.Append("(select count(*) from dorbefen_Res where res_addtime between '" + minMonth + "' and '" + maxMonth + "') C_res4,");
            strb.Append("(select count(*) from dorbefen_UsersInfo where ui_addtime between '" + minMonth + "' and '" + maxMonth + "') C_usersinfo4");

            SqlDataReader dr = DbHelperSQL.ExecuteReader(strb.ToString());
            // An exception while reading is swallowed, leaving any field not yet assigned at its
            // empty-string initial value.
            try
            {
                // Columns are read by the aliases built above, so renaming an alias there means
                // renaming it here too.
                while (dr.Read())
                {
                    C_art = dr["C_art"].ToString();
                    C_photoclass = dr["C_photoclass"].ToString();
                    C_video = dr["C_video"].ToString();
                    C_soft = dr["C_soft"].ToString();
                    C_discuss = dr["C_discuss"].ToString();
                    C_customclass = dr["C_customclass"].ToString();
                    C_res = dr["C_res"].ToString();
                    C_usersinfo = dr["C_usersinfo"].ToString();

                    C_art1 = dr["C_art1"].ToString();
                    C_photoclass1 = dr["C_photoclass1"].ToString();
                    C_video1 = dr["C_video1"].ToString();
                    C_soft1 = dr["C_soft1"].ToString();
                    C_discuss1 = dr["C_discuss1"].ToString();
                    C_customclass1 = dr["C_customclass1"].ToString();
                    C_res1 = dr["C_res1"].ToString();
                    C_usersinfo1 = dr["C_usersinfo1"].ToString();

                    C_art2 = dr["C_art2"].ToString();
                    C_photoclass2 = dr["C_photoclass2"].ToString();
                    C_video2 = dr["C_video2"].ToString();
                    C_soft2 = dr["C_soft2"].ToString();
                    C_discuss2 = dr["C_discuss2"].ToString();
                    C_customclass2 = dr["C_customclass2"].ToString();
                    C_res2 = dr["C_res2"].ToString();
                    C_usersinfo2 = dr["C_usersinfo2"].ToString();

                    C_art3 = dr["C_art3"].ToString();
                    C_photoclass3 = dr["C_photoclass3"].ToString();
                    C_video3 = dr["C_video3"].ToString();
                    C_soft3 = dr["C_soft3"].ToString();
                    C_discuss3 = dr["C_discuss3"].ToString();
                    C_customclass3 = dr["C_customclass3"].ToString();
                    C_res3 = dr["C_res3"].ToString();
                    C_usersinfo3 = dr["C_usersinfo3"].ToString();

                    C_art4 = dr["C_art4"].ToString();
                    C_photoclass4 = dr["C_photoclass4"].ToString();
                    C_video4 = dr["C_video4"].ToString();
                    C_soft4 = dr["C_soft4"].ToString();
                    C_discuss4 = dr["C_discuss4"].ToString();
                    C_customclass4 = dr["C_customclass4"].ToString();
                    C_res4 = dr["C_res4"].ToString();
                    C_usersinfo4 = dr["C_usersinfo4"].ToString();
                }
                dr.Close();
            }
            catch { }



            // Host plus application path, so a site under a virtual directory shows that directory
            // after the host.
            lbServerName.Text = "http://" + HttpContext.Current.Request.Url.Host + HttpContext.Current.Request.ApplicationPath;
            lbIp.Text = Request.ServerVariables["LOCAl_ADDR"];
            lbDomain.Text = Request.ServerVariables["SERVER_NAME"].ToString();
            lbPort.Text = Request.ServerVariables["Server_Port"].ToString();
            lbIISVer.Text = Request.ServerVariables["Server_SoftWare"].ToString();
            lbPhPath.Text = Request.PhysicalApplicationPath;
            lbOperat.Text = Environment.OSVersion.ToString();
            lbSystemPath.Text = Environment.SystemDirectory.ToString();
            // ScriptTimeout is in seconds; the unit text is appended.
            lbTimeOut.Text = Server.ScriptTimeout.ToString() + "秒";
            // Installed UI culture of the operating system, not the culture of the request.
            lbLan.Text = CultureInfo.InstalledUICulture.EnglishName;


            lbAspnetVer.Text = Environment.Version.Major + "." + Environment.Version.Minor + Environment.Version.Build + "." + Environment.Version.Revision;
            lbCurrentTime.Text = DateTime.Now.ToString();
            Microsoft.Win32.RegistryKey Rkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\Version Vector");
            // Reads the IE value under that key; a missing key or a missing value both show the
            // same fallback text.
            lbIEVer.Text = Rkey != null ? Rkey.GetValue("IE", "未检测到").ToString() : "未检测到";
            // TickCount counts milliseconds since system start; integer division by 1000 then 60
            // gives whole minutes, so 7,265,000 ms becomes 121.
            lbServerLastStartToNow.Text = (Environment.TickCount/1000/60).ToString() + "分钟";
            string[] S = System.IO.Directory.GetLogicalDrives();
            for (int i = 0; i < System.IO.Directory.GetLogicalDrives().Length-1; i++)
            {
                lbLogicDriver.Text += S[i].ToString();
            }
            lbCpuNum.Text = Environment.GetEnvironmentVariable("NUMBER_OF_PROCESSORS").ToString();
            lbCpuType.Text = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER").ToString();
            // Integer division floors to whole megabytes: 52,953,088 bytes becomes 50.
            lbMemory.Text = (Environment.WorkingSet / 1024 / 1024).ToString() + "M";
            // Managed heap size as the GC estimates it, with false meaning no collection is forced
            // first; dividing by 1024.0 keeps the fraction and N2 shows two decimals.
            lbMemoryPro.Text = (GC.GetTotalMemory(false) / 1024.0 / 1024).ToString("N2") + "M";
            // Working set of the whole process, shown the same way with two decimals.
            lbMemoryNet.Text = (Process.GetCurrentProcess().WorkingSet64/1024.0/1024).ToString("N2") + "M";
            // Count of items stored in this visitor's session, followed by its session ID.
            lbSessionNum.Text = Session.Contents.Count.ToString();
            lbSession.Text = Session.Contents.SessionID;
            // Account the worker process runs under, not the user logged in to the manager.
            lbUser.Text = Environment.UserName;
        }
    }
}
