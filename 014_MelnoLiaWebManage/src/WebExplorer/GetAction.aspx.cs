/*
 * Builds a JavaScript snippet that opens a folder tree rooted at either a template group's folder
 * or a plug-in's setup folder, and passes it to xytools.write. Page_Load picks the source from
 * action. A helper then looks up the record by the id query value and fills title and path through
 * ref parameters. A non-empty path becomes tree-setup script; an empty path, whether from an
 * unknown action, a missing folder setting or an exception, produces an alert instead.
 */
using MelnoLia.Basic;
using MelnoLia.Basic.BLL;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Utility;
using MelnoLia.Utility.Web;
using MelnoLia.Config;
using System;
using System.Web;
using System.Web.UI;
using System.Text;
using System.IO;
using MelnoLia.Data.Build;

namespace MelnoLia.Web.Manage.WebExplorer
{
    using Template = MelnoLia.Config.Template;
    /// <summary>
    /// 模板管理左侧目录树列表
    /// </summary>
    public class GetAction : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
            string action = xytools.url_get("action");
            if (!string.IsNullOrEmpty(action))
            {
                string title = string.Empty;
                string path = string.Empty;
                // 175px is the default width; the template case widens the container to 316px.
                string containerwidth = "175px";
                switch (action)
                {
                    case "plug":
                        int plugid = SafeConvert.ToInt(xytools.url_get("id"));
                        containerwidth = "175px";
                        GetPlugDir(ref title, ref path, plugid);
                        break;

                    //模板文件夹
                    case "template":
                        int tid = SafeConvert.ToInt(xytools.url_get("id"));
                        containerwidth = "316px";
                        GetTemplateDir(ref title, ref path, tid);
                        break;
                    
                }
                // path is the only success signal. Both helpers leave it empty when the record has
                // no folder, and reset it to empty when anything throws.
                if (path != string.Empty)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("var nd = new ZxjayTreeNode();");
                    sb.AppendLine("nd.container = $(\"tree\");");
                    sb.AppendFormat("nd.container.style.width ='{0}';",containerwidth);
                    // {title} and {path} are placeholders filled by the Replace calls below. The
                    // template adds a slash after the path, so /templates/g1 reaches the tree as
                    // /templates/g1/.
                    sb.AppendLine("nd.text = \"{title}\";");
                    sb.AppendLine("nd.path = \"{path}/\";");
                    sb.AppendLine("nd.Show();");
                    sb.AppendLine("currentNode = nd;");
                    sb.AppendLine("currentNode.Refersh();");
                    
                    // The title and path are placed in after the template is built, and they are
                    // encoded for use inside a JavaScript string literal.
                    sb.Replace("{title}", HttpUtility.JavaScriptStringEncode(title));
                    sb.Replace("{path}", HttpUtility.JavaScriptStringEncode(path));
                    xytools.write(sb.ToString());
                }
                else
                {
                    // The same plug-in message is shown for a failed template lookup and for an
                    // unknown action.
                    xytools.web_alert("未创建插件目录,请先完善插件信息!");
                }
            }

        }

        /// <summary>
        /// Looks up template group tid; its Guid becomes both the tree title and the last folder
        /// name. With TemplatePath /templates and Guid g1, the path is /templates/g1. A null model
        /// throws on model.Guid, and the catch turns that into an empty path with the exception
        /// logged.
        /// </summary>
        protected void GetTemplateDir(ref string title, ref string path, int tid)
        {
            try
            {
                MelnoLia.Data.Model.dorbefen_TemplateGroup model = new dorbefen_TemplateGroup().GetModel(tid);
                title = model.Guid;
                if (!string.IsNullOrEmpty(model.Guid))
                {
                    path = Template.TemplatePath + "/" + model.Guid;
                    IO.CreateDirectory(path);
                }
                else
                {
                    // title is already set, but path stays empty, which Page_Load reports with its
                    // alert.
                    return;
                }
            }
            catch (Exception ex)
            {
                // Clears any path set before the failure, so the caller shows the alert instead of
                // a tree.
                path = string.Empty;
                EasyLog.WriteLog(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same pattern for a plug-in. PlugName becomes the title and SetUpDir the folder, prefixed
        /// with ~ as an application-relative path, so /plugs/news becomes ~/plugs/news. A null
        /// model is handled the same way as in GetTemplateDir.
        /// </summary>
        protected void GetPlugDir(ref string title, ref string path, int plugid)
        {
            try
            {
                MelnoLia.Data.Model.dorbefen_Plug model = new dorbefen_Plug().GetModel(plugid);
                title = model.PlugName;
                if (!string.IsNullOrEmpty(model.SetUpDir))
                {
                    path = "~" + model.SetUpDir;
                    IO.CreateDirectory(path);
                }
                else
                {
                    // A plug-in without SetUpDir leaves path empty, which gives the not-created
                    // alert.
                    return;
                }
            }
            catch (Exception ex)
            {
                path = string.Empty;
                EasyLog.WriteLog(ex);
            }
            finally
            {

            }
        }
    }//class
}//namespace
