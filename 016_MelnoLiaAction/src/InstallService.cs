using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Configuration;
using MelnoLia.Utility;

namespace MelnoLia.Action
{
    /// <summary>
    /// 安装向导 (Install/ajax/item.aspx?action=setup_2..setup_5). The answers are JSON in the form
    /// the other admin AJAX pages use: [{"code":"1","msg":"..."}], code 1 for success.
    /// </summary>
    public static class InstallService
    {
        /// <summary>
        /// 环境检测: the .NET version, and whether each folder the program writes to can be written.
        /// [{"name":"config","path":"~/config","code":"1"},...]
        /// </summary>
        public static string EnvMonitoring()
        {
            string[,] dirs = {
                { "config", "~/" + ConfigurationManager.AppSettings["config"] },
                { "TemFile", ConfigurationManager.AppSettings["TemFile"] },
                { "UserFile", MelnoLia.Config.FileRex.FielRex_UserField },
                { "PlugFile", ConfigurationManager.AppSettings["PlugFile"] },
                { "log", "~/log/" }
            };
            StringBuilder json = new StringBuilder("[");
            json.Append(Item("NET", Environment.Version.ToString(), true));
            for (int i = 0; i < dirs.GetLength(0); i++)
            {
                json.Append(",").Append(Item(dirs[i, 0], dirs[i, 1], CanWrite(dirs[i, 1])));
            }
            return json.Append("]").ToString();
        }

        /// <summary>
        /// 数据库连接检测: opens a connection with the posted txt_DbServer, txt_DbName, txt_DbUid and
        /// txt_DbPwd, and when it opens saves it as the ConnectionString appSetting in Web.config.
        /// </summary>
        public static string DbTestingSave()
        {
            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder();
            conn.DataSource = xytools.form_get("txt_DbServer");
            conn.InitialCatalog = xytools.form_get("txt_DbName");
            conn.UserID = xytools.form_get("txt_DbUid");
            conn.Password = xytools.form_get("txt_DbPwd");
            try
            {
                using (SqlConnection connection = new SqlConnection(conn.ConnectionString))
                {
                    connection.Open();
                }
            }
            catch (Exception ex)
            {
                EasyLog.WriteLog(ex);
                return Json("0", "数据库连接失败:" + ex.Message);
            }
            Configuration config = WebConfigurationManager.OpenWebConfiguration("~");
            if (config.AppSettings.Settings["ConnectionString"] == null)
            {
                config.AppSettings.Settings.Add("ConnectionString", conn.ConnectionString);
            }
            else
            {
                config.AppSettings.Settings["ConnectionString"].Value = conn.ConnectionString;
            }
            config.Save(ConfigurationSaveMode.Modified);
            DbHelperSQL.connectionString = conn.ConnectionString;
            return Json("1", "数据库连接成功");
        }

        /// <summary>
        /// 站点信息: saves the posted txt_SiteName and txt_SiteUrl into siteinfo.config; the
        /// administrator's txt_AdmName and txt_AdmPwd, checked here, are written by SetUpCom.
        /// </summary>
        public static string SiteData()
        {
            string name = xytools.form_get("txt_SiteName");
            if (name == string.Empty)
            {
                return Json("0", "网站名称不能为空");
            }
            if (xytools.form_get("txt_AdmName") == string.Empty || xytools.form_get("txt_AdmPwd") == string.Empty)
            {
                return Json("0", "管理员帐号和密码不能为空");
            }
            MelnoLia.Data.Build.SiteInfo info = MelnoLia.Config.SiteInfo.GetSiteInfo() ?? new MelnoLia.Data.Build.SiteInfo();
            info.SiteName = name;
            info.SiteUrl = xytools.form_get("txt_SiteUrl");
            MelnoLia.Config.SiteInfo.SetSiteInfo(info);
            return Json("1", "站点信息已保存");
        }

        /// <summary>
        /// 完成安装: runs every .sql file of ~/Install/SQL in name order (the schema, then the rows
        /// the program starts with), batch by batch at the GO lines, then adds the posted
        /// administrator (txt_AdmName, txt_AdmPwd) with the seeded role 1, which holds every permission.
        /// </summary>
        public static void SetUpCom()
        {
            string[] files = Directory.GetFiles(HttpContext.Current.Server.MapPath("~/Install/SQL"), "*.sql");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                foreach (string batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim() != string.Empty)
                    {
                        DbHelperSQL.ExecuteSql(batch);
                    }
                }
            }
            MelnoLia.Data.Model.dorbefen_AdminInfo admin = new MelnoLia.Data.Model.dorbefen_AdminInfo();
            admin.adm_UName = xytools.form_get("txt_AdmName");
            admin.adm_UPassword = xytools.form_get("txt_AdmPwd");
            admin.adm_Unlock = true;
            admin.adm_AddTime = DateTime.Now;
            MelnoLia.Data.Model.dorbefen_RolesAdminInfo role = new MelnoLia.Data.Model.dorbefen_RolesAdminInfo();
            role.ra_Adm_Id = new MelnoLia.Basic.BLL.dorbefen_AdminInfo().Add(admin);
            role.ra_R_Id = 1;
            role.ra_AddTime = DateTime.Now;
            new MelnoLia.Basic.BLL.dorbefen_RolesAdminInfo().Add(role);
        }

        private static bool CanWrite(string dir)
        {
            if (string.IsNullOrEmpty(dir))
            {
                return false;
            }
            try
            {
                string path = HttpContext.Current.Server.MapPath(dir);
                Directory.CreateDirectory(path);
                string probe = Path.Combine(path, Guid.NewGuid().ToString("N") + ".tmp");
                File.WriteAllText(probe, string.Empty);
                File.Delete(probe);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string Item(string name, string path, bool ok)
        {
            return string.Format("{{\"name\":\"{0}\",\"path\":\"{1}\",\"code\":\"{2}\"}}", name, HttpUtility.JavaScriptStringEncode(path ?? string.Empty), ok ? "1" : "0");
        }

        private static string Json(string code, string msg)
        {
            return "[{\"code\":\"" + code + "\",\"msg\":\"" + HttpUtility.JavaScriptStringEncode(msg) + "\"}]";
        }
    }
}
