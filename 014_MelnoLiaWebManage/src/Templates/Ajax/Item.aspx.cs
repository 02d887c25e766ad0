/*
 * Serves AJAX calls for managing template packages: Page_Load reads the "action" and "id" query
 * values and hands off to one handler. Handlers register an uploaded pack, install a pack,
 * uninstall a template group, delete a pack, or make a group the current template. Installing
 * unzips the pack into a staging "tem" folder under the template path. It turns init.xml and
 * list.xml into template group and template records, then moves the files into a folder named by
 * the group's Guid. Most handlers write a one-element JSON array with code and msg; ActionSetUp
 * instead streams script calls that report progress to a parent frame.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using MelnoLia.Utility.Data;
using MelnoLia.Data.Model;
using System.Data;
using MelnoLia.Basic;
using MelnoLia.Action;
using MelnoLia.Utility;
using MelnoLia.Config;

namespace MelnoLia.Web.Manage.Templates.Ajax
{
    using Template = MelnoLia.Config.Template;
    public partial class Item : System.Web.UI.Page
    {
        /// <summary>
        /// Set from the "id" query value on each load before dispatch; XieZaiTemplate and
        /// SetTemplate convert it to int and treat 0 as no selection.
        /// </summary>
        public string id = "0";
        protected void Page_Load(object sender, EventArgs e)
        {
            string action = MelnoLia.Utility.xytools.url_get("action");
            id = MelnoLia.Utility.xytools.url_get("id");

            // An empty or unrecognised action matches no case, so the response body stays empty.
            if (!string.IsNullOrEmpty(action))
            {
                switch (action)
                {

                    case "settemplate":
                        SetTemplate();
                        break;
                    case "xiezaitemplate":
                        XieZaiTemplate();
                        break;
                    case "wirte_setuptem":
                        WriteSetUpTme();
                        break;
                    case "actionsetup":
                        ActionSetUp();
                        break;
                    case "del_setuppacktem":
                        DelSetUpPack();
                        break;
                }
            }
        }


        protected void DelSetUpPack()
        {
            // Reply codes used here: "1" success, "-1" an exception was caught and logged, "0"
            // untouched.
            string code = "0";
            string msg = string.Empty;
            try
            {
                int pid = MelnoLia.Utility.SafeConvert.ToInt(MelnoLia.Utility.xytools.url_get("id"));
                dorbefen_SetUpPack model = new dorbefen_SetUpPack(); ;
                model = new MelnoLia.Basic.BLL.dorbefen_SetUpPack().GetModel(pid);
                // The mapped file is removed only when its extension is .zip in any letter case;
                // the database record is deleted either way.
                string packFile = Server.MapPath(model.DirPath);
                if (string.Equals(System.IO.Path.GetExtension(packFile), ".zip", StringComparison.OrdinalIgnoreCase))
                {
                    System.IO.File.Delete(packFile);
                }
                // The record goes after the file, so if the file delete throws, the record stays
                // and the reply is "-1".
                new MelnoLia.Basic.BLL.dorbefen_SetUpPack().Delete(pid);
                code = "1";
                msg = "已删除";
            }
            catch (Exception ex)
            {
                EasyLog.WriteLog(ex);
                code = "-1";
                msg = "出现错误,请查看日志";
            }
            finally
            {
                // Written in finally so the caller gets a JSON reply on success and failure alike.
                Response.Write("[{\"code\":\"" + code + "\",\"msg\":\"" + msg + "\"}]");
            }
        }

        protected void ActionSetUp()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Defines SetProgress(current, itemcount, msg, code), which forwards to
            // parent.ThisProgress; each later Flush pushes one call so the host page can update
            // while the install is still running.
            sb.Append(" <script>function SetProgress(current,itemcount,msg,code){");
            sb.Append("if(window.parent!=null){");
            sb.Append("parent.ThisProgress(current,itemcount,msg,code);}");
            sb.Append("}</script>");
            Response.Write(sb.ToString());

            int pid = MelnoLia.Utility.SafeConvert.ToInt(MelnoLia.Utility.xytools.url_get("id"));
            dorbefen_SetUpPack setupmodel = new dorbefen_SetUpPack();
            setupmodel = new MelnoLia.Basic.BLL.dorbefen_SetUpPack().GetModel(pid);
            // A pack already marked installed is refused with code "-1", and nothing on disk
            // changes.
            if (setupmodel.IsSetUp == 1)
            {
                Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','{3}');", "1", "1", "已经安装过此包,请先卸载", "-1") + "</script>");
                Response.Flush();
                return;
            }
            try
            {
                string[] paths = new string[2];
                paths[0] = Server.MapPath(setupmodel.DirPath);
                paths[1] = Server.MapPath(Template.TemplatePath + "/tem/");
                // The staging folder is created if missing and then emptied, so files left by an
                // earlier run don't mix with this pack's contents.
                if (!MelnoLia.Utility.IO.DirectoryIsExists(Template.TemplatePath + "/tem/"))
                {
                    MelnoLia.Utility.IO.CreateDirectory(Template.TemplatePath + "/tem/");
                }
                MelnoLia.Utility.IO.DeleteFiles(paths[1]);
                Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','{3}');", "1", "4", "正在解压...", "1") + "</script>");
                Response.Flush();
                ZipTool ziptool = new ZipTool();
                // Step 1 of 4: the pack at DirPath is extracted into the staging folder.
                ziptool.UnZip(paths[0], paths[1]);
                Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','{3}');", "2", "4", "正在安装...", "1") + "</script>");
                Response.Flush();
                string filePath = Template.TemplatePath + "/tem/init.xml";
                string filePath1 = Template.TemplatePath + "/tem/list.xml";
                // Only the first table of init.xml is used, and only its first row becomes the
                // template group record.
                DataTable sqldata = XmlToData.CXmlFileToDataSet(filePath).Tables[0];

                dorbefen_TemplateGroup model = new dorbefen_TemplateGroup();
                if (sqldata != null)
                {
                    DataRow dr = sqldata.Rows[0];

                    model.AddTime = DateTime.Now;
                    model.Authen = MelnoLia.Utility.SafeConvert.ToInt(dr["Authen"]);
                    model.Author = MelnoLia.Utility.SafeConvert.ToString(dr["Author"]);
                    model.Con = MelnoLia.Utility.SafeConvert.ToString(dr["Con"]);
                    model.ConPic = MelnoLia.Utility.SafeConvert.ToString(dr["ConPic"]);
                    model.DownUrl = MelnoLia.Utility.SafeConvert.ToString(dr["DownUrl"]);
                    model.Guid = MelnoLia.Utility.SafeConvert.ToString(dr["Guid"]);
                    model.HttpUrl = MelnoLia.Utility.SafeConvert.ToString(dr["HttpUrl"]);
                    model.IsUse = MelnoLia.Utility.SafeConvert.ToInt(dr["IsUse"]);
                    model.Name = MelnoLia.Utility.SafeConvert.ToString(dr["Name"]);
                    model.OfficialTemplate = MelnoLia.Utility.SafeConvert.ToInt(dr["OfficialTemplate"]);
                    model.Pic = MelnoLia.Utility.SafeConvert.ToString(dr["Pic"]);
                    model.UpTime = MelnoLia.Utility.SafeConvert.ToDateTime(dr["UpTime"]);
                    new MelnoLia.Basic.BLL.dorbefen_TemplateGroup().Add(model);
                }
                // Each row of list.xml becomes one template record; GroupGuid is taken from the
                // file as given, not from the group model above.
                DataTable gitdata = XmlToData.CXmlFileToDataSet(filePath1).Tables[0];
                foreach (DataRow dr in gitdata.Rows)
                {
                    dorbefen_Template model1 = new dorbefen_Template();
                    model1.Acon = MelnoLia.Utility.SafeConvert.ToString(dr["Acon"]);
                    model1.AddTime = DateTime.Now;
                    model1.Con = MelnoLia.Utility.SafeConvert.ToString(dr["Con"]);
                    model1.ConTable = MelnoLia.Utility.SafeConvert.ToString(dr["ConTable"]);
                    model1.FilePath = MelnoLia.Utility.SafeConvert.ToString(dr["FilePath"]);
                    model1.GroupGuid = MelnoLia.Utility.SafeConvert.ToString(dr["GroupGuid"]);
                    model1.Guid = MelnoLia.Utility.SafeConvert.ToString(dr["Guid"]);
                    model1.TYPE = MelnoLia.Utility.SafeConvert.ToInt(dr["TYPE"]);
                    model1.UpTime = MelnoLia.Utility.SafeConvert.ToDateTime(dr["UpTime"]);
                    new MelnoLia.Basic.BLL.dorbefen_Template().Add(model1);
                }
                Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','{3}');", "3", "4", "整理安装目录...", "1") + "</script>");
                Response.Flush();
                // The installed folder is named by the group Guid read from init.xml, and
                // XieZaiTemplate later deletes this same path.
                string tepath = Template.TemplatePath + "/" + model.Guid;
                if (!MelnoLia.Utility.IO.DirectoryIsExists(tepath))
                {
                    MelnoLia.Utility.IO.CreateDirectory(tepath);
                }
                MelnoLia.Utility.IO.MoveFolder(Server.MapPath(Template.TemplatePath + "/tem/"), Server.MapPath(tepath));
                // Marking the pack installed makes the guard above refuse any repeat install of
                // it.
                setupmodel.IsSetUp = 1;
                setupmodel.ErrorLog = setupmodel.ErrorLog + "\n 已安装成功!===" + DateTime.Now.ToString() + setupmodel.ErrorLog;

                new MelnoLia.Basic.BLL.dorbefen_SetUpPack().Update(setupmodel);
                Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','{3}');", "4", "4", "安装已完成...", "1") + "</script>");
                Response.Flush();

                // Removes the staging folder only once it is empty after the move.
                MelnoLia.Utility.IO.DeleteEmptyDir(paths[1]);

            }
            catch (Exception ex)
            {
                EasyLog.WriteLog(ex);
                // The exception text is appended to the pack's ErrorLog and saved; IsSetUp is left
                // unchanged, so the install guard still lets a retry through.
                setupmodel.ErrorLog = setupmodel.ErrorLog + "\n 错误记录:===" + DateTime.Now.ToString() + ex.ToString();

                new MelnoLia.Basic.BLL.dorbefen_SetUpPack().Update(setupmodel);
                // Reports 3 of 3 with code "-1" so the host page shows the failure.
                Response.Write("<script>" + string.Format("SetProgress('{0}','{1}','{2}','{3}');", "3", "3", "安装错误,请查看日志!", "-1") + "</script>");
                Response.Flush();
            }
            finally
            {

            }
        }

        protected void WriteSetUpTme()
        {
            string dir = MelnoLia.Utility.xytools.url_get("dir");
            string code = "0";
            string msg = string.Empty;
            // With no "dir" value nothing is written, not even a JSON reply.
            if (!(string.IsNullOrEmpty(dir)))
            {
                try
                {
                    // A path that maps outside the upload directory throws, so it ends in the
                    // catch and is reported as "-1".
                    if (!WebUpLoad.IsInUpLoadDir(Server.MapPath(dir))) throw new ArgumentException("安装包不在上传目录: " + dir);
                    dorbefen_SetUpPack setmodel = new dorbefen_SetUpPack();
                    setmodel.AddTime = DateTime.Now;
                    setmodel.DirPath = dir;
                    setmodel.ErrorLog = "初步上传===" + setmodel.AddTime;
                    setmodel.IsSetUp = 0;
                    // SetTime starts as a fixed date; ActionSetUp does not change it.
                    setmodel.SetTime = MelnoLia.Utility.SafeConvert.ToDateTime("1990-1-1 00:00:00");
                    // New packs start with IsSetUp 0 so ActionSetUp will accept them.
                    setmodel.SetType = 1;
                    new MelnoLia.Basic.BLL.dorbefen_SetUpPack().Add(setmodel);
                    code = "1";
                    msg = "已上传!";
                }
                catch (Exception ex)
                {
                    code = "-1";
                    msg = "上传错误，请重试!";
                    EasyLog.WriteLog(ex);
                }

                Response.Write("[{\"code\":\"" + code + "\",\"msg\":\"" + msg + "\"}]");
            }
        }


        protected void XieZaiTemplate()
        {
            string code = "0";
            string msg = string.Empty;
            // An id that converts to 0 skips all work and replies code "0" with an empty msg.
            if (MelnoLia.Utility.SafeConvert.ToInt(id) != 0)
            {

                try
                {
                    // Success is assumed first; any exception below overwrites code and msg.
                    code = "1";
                    msg = "已成功卸载模板";
                    dorbefen_TemplateGroup model = new MelnoLia.Basic.BLL.dorbefen_TemplateGroup().GetModel(MelnoLia.Utility.SafeConvert.ToInt(id));
                    // The Guid is read before the group row is deleted, because both the template
                    // rows and the folder path are found through it.
                    string gguid = model.Guid;

                    // Single quotes in the Guid are doubled before it goes into the subquery, so a
                    // value like a'b becomes 'a''b'; a null Guid becomes an empty string.
                    new MelnoLia.Basic.BLL.dorbefen_Template().DeleteList(string.Format("SELECT [ID] FROM [dorbefen_Template] where GroupGuid='{0}'", (gguid ?? string.Empty).Replace("'", "''")));
                    new MelnoLia.Basic.BLL.dorbefen_TemplateGroup().DeleteList(id);
                    string path = Template.TemplatePath + "/" + gguid;
                    // The folder is removed last, so it survives if either database delete throws.
                    MelnoLia.Utility.IO.DeleteDirectory(Server.MapPath(path));
                }
                catch (Exception ex)
                {
                    EasyLog.WriteLog(ex);
                    code = "-1";
                    msg = "卸载模板失败!";

                }
                finally
                {

                }

            }
            string json = "[{\"code\":\"" + code + "\",\"msg\":\"" + msg + "\"}]";
            Response.Write(json);
        }

        protected void SetTemplate()
        {
            string code = "0";
            string msg = string.Empty;
            if (MelnoLia.Utility.SafeConvert.ToInt(id) != 0)
            {

                try
                {
                    // Applies the group as current and then refreshes the column XML; a failure in
                    // either replies "-1" without writing a log entry.
                    TemplateServer.SetTemToCurrentApply(MelnoLia.Utility.SafeConvert.ToInt(id));
                    TemplateServer.UpColumnXMlData();
                    code = "1";
                    msg = "已启用为正式模板";
                }
                catch (Exception)
                {
                    code = "-1";
                    msg = "设置失败!";
                }
                finally
                {

                }

            }
            string json = "[{\"code\":\"" + code + "\",\"msg\":\"" + msg + "\"}]";
            Response.Write(json);
        }
    }
}
