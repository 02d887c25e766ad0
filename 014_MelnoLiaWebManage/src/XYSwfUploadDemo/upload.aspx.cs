/*
 * Serves both file uploads and file deletes from one page load. A posted "FileData" file is
 * checked against the site's allowed image, attachment and media types, then saved toward the "to"
 * target, and the result is written back. A delete runs only when the query's session id matches
 * the current session.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.CMS;
using System.Drawing.Imaging;
using MelnoLia.Utility;
using System.Drawing.Drawing2D;
namespace MelnoLia.Web.Manage.XYSwfUploadDemo
{
    public partial class upload : System.Web.UI.Page
    {


        protected void Page_Load(object sender, EventArgs e)
        {
            string to = xytools.url_get("to");
            MelnoLia.Data.Build.SiteInfo si = Request.Files["FileData"] == null ? null : MelnoLia.Config.SiteInfo.GetSiteInfo();
            // A rejected type returns early, so the delete branch below is skipped too.
            if (si != null && !WebUpLoad.IsAllowedType(Request.Files["FileData"].FileName, si.ImagesType + "|" + si.AType + "|" + si.MediaType)) return;
            string to1 = WebUpLoad.PostActionUpLoad(System.Web.HttpContext.Current.Request.Files["FileData"], to);
            xytools.write(to1);

            if (Request.QueryString["del"] != null && Request.QueryString["sessionid"] != null)//del删除
            {
                string del = "~" + Request.QueryString["del"].ToString();
                if (Session.SessionID.ToString().ToLower() == Request.QueryString["sessionid"].ToString().ToLower())
                {
                    try
                    {
                        string ServFile = Server.MapPath(del);
                        if (System.IO.File.Exists(ServFile) && WebUpLoad.IsInUpLoadDir(ServFile))
                        {
                            System.IO.File.Delete(ServFile);
                            // Clearing the buffer drops the upload output written above, so the
                            // reply is only the deleted path.
                            Response.Clear();
                            Response.Write(Request.QueryString["del"].ToString());

                        }
                    }
                    catch { }
                }
            }
        }
    }
}
