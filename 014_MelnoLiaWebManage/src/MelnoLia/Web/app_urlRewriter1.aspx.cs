/*
 * Serves the page for the rq_url query value. When the BodyInfo built from its file name carries a
 * key table and key id, the bound template is looked up and parsed into HTML. Otherwise a matching
 * .html or .htm file in the application root is written back unchanged. If neither exists, a fixed
 * message is written and the request host, address and URL are logged through SystemLog.Add.
 */
using System;
using System.Web;
using MelnoLia.BLL;
using MelnoLia.Parse;
using System.Data;
using MelnoLia.CMS;
using MelnoLia.Utility;
using MelnoLia.Config;
using System.IO;


namespace MelnoLia.Web
{
    public class app_urlRewriter1 : System.Web.UI.Page
    { 
        //属性字段
        dorbefen_FieldCon bll_FieldCon = new dorbefen_FieldCon();
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] str = { "rq_url" };
            // Nothing is written unless rq_url is present and non-empty.
            if (xytools.url_exist(str) && xytools.url_get("rq_url") != "")
            {
                string str_url = xytools.url_get("rq_url");
                // Directories are dropped, e.g. news/a.html becomes a.html, so the static file is
                // always looked for in the application root.
                string FileName = Path.GetFileName(str_url);//根据实际地址，得到对于的html文件名
                BodyInfo binfo = GetBodyInfo(FileName);
                if (!string.IsNullOrEmpty(binfo.key_id) && !string.IsNullOrEmpty(binfo.key_table))
                {
                    Response.Write(GetTemplate_HTML(binfo));        //得模板对应的HTML
                }
                else
                {
                    string FileFullName = HttpContext.Current.Server.MapPath("~/" + FileName);
                    string FileExt = Path.GetExtension(FileName);
                    // The extension test ignores case, so .HTM passes too; the extension and the
                    // file's existence are both required.
                    if ((FileExt.Equals(".html", StringComparison.OrdinalIgnoreCase) || FileExt.Equals(".htm", StringComparison.OrdinalIgnoreCase)) && File.Exists(FileFullName))
                    {
                        // Passing true lets the reader detect the encoding from a byte order mark.
                        StreamReader sr = new StreamReader(FileFullName, true);
                        string strPage = sr.ReadToEnd();
                        sr.Close();
                        Response.Write(strPage);
                    }
                    else
                    {
                        Response.Write("不存在此html文件,也无对应的模板");
                        MelnoLia.CMS.SystemLog.Add(Request.UserHostName.ToString(), Request.UserHostAddress.ToString(), Request.Url.ToString(), "不存在此html文件,也无对应的模板");
                    }
                }
            }
        }
        protected string GetTemplate_HTML(BodyInfo binfo)
        {
            // The TemCol row for this table and id whose temc_unlock is 'True' supplies the
            // template id, and that template's tem_fname names the file.
            string sql = "SELECT tem_fname FROM dorbefen_Template WHERE tem_id =(SELECT temc_tem_id FROM dorbefen_TemCol WHERE (temc_key_table = '" + binfo.key_table + "') AND (temc_key_id =" + binfo.key_id + ") AND (temc_unlock ='True'))";
            DataSet ds = DbHelperSQL.Query(sql);

            string str_TemName = "";
            string str_Tempath = "";
            string str_html = "";
            if (ds.Tables[0].Rows.Count > 0)
            {
                //得到当前得模板文件名，并加模板路径
                str_TemName = ds.Tables[0].Rows[0]["tem_fname"].ToString();
                // The name is appended to Template.TemplatePath and mapped to a physical path
                // before ParseHTML reads and parses it with binfo.
                str_Tempath = Server.MapPath(Template.TemplatePath + str_TemName);
                str_html = ParseHTML.GetTemToParse(str_Tempath, binfo);

            }
            else
            {
                // Returned when no unlocked binding row is found.
                str_html = "未找到模板";
            }
            return str_html;
        }
        protected BodyInfo GetBodyInfo(string FileName)
        {
            BodyInfo binfo = new BodyInfo();
            return binfo;
        }
    }
}
