/*
 * Loads one plugin record into an edit form and saves the form back as either an update or a new
 * plugin. On first load InitData reads the plugid query value and fills the controls, keeping the
 * record id in hidPlugId. On the button postback Button1_Click reads that hidden id, which decides
 * between update and insert. Saving builds the setup directory from the plugin root and
 * PlugNameEn, checks with IsInPlugFolder that it stays under that root, and creates it. It then
 * stores an optional icon there and writes info.xml and menu.xml from the saved rows.
 */
using System;
using MelnoLia.Web.UI;
using MelnoLia.Utility;
using MelnoLia.Basic.BLL;
using MelnoLia.Utility.Data;
namespace MelnoLia.Web.Manage.Plug
{
    public partial class DesignPlug : MelnoLia.Web.UI.ManageBasicPage
    {
        /// <summary>
        /// Zero means no plugin is selected. Each request sets it again, from the query string in
        /// InitData or from hidPlugId in Button1_Click, because a page field does not survive a
        /// postback.
        /// </summary>
        public int PlugId = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Loads only on the first request, so a postback keeps what the user typed instead of
            // reloading it from the database.
            if (!IsPostBack)
            {
                InitData();
            }
        }


        /// <summary>
        /// 初始化数据
        /// </summary>
        protected void InitData()
        {
            try
            {
                // A result of 0 takes the else branch, which shows the new-plugin prompts.
                PlugId = SafeConvert.ToInt(xytools.url_get("plugid"));
                if (PlugId != 0)
                {
                    MelnoLia.Data.Model.dorbefen_Plug pm = new MelnoLia.Data.Model.dorbefen_Plug();
                    pm = new dorbefen_Plug().GetModel(PlugId);
                    //表单ID
                    hidPlugId.Value = pm.Id.ToString();
                    // The GUID is shown in upper case, the same form in which a new GUID is
                    // generated on save.
                    PlugGuid.Text = pm.PlugGuid.ToString().ToUpper();
                    PlugName.Text = pm.PlugName;
                    Author.Text = pm.Author;
                    PlugNameEn.Text = pm.PlugNameEn;
                    // The English name feeds the setup directory path in Button1_Click, so for an
                    // existing plugin it is shown read-only through plugLabel instead of the text
                    // box.
                    PlugNameEn.Visible = false;

                    Con.Text = pm.Con;
                    // A stored IsEdit value with no matching radio item makes this assignment
                    // throw, which lands in the catch alert below.
                    IsEdit.SelectedValue = pm.IsEdit.ToString();
                    DefaultPage.Text = pm.DefaultPage;
                    HttpUrl.Text = pm.HttpUrl;
                    ApiCon.Text = pm.ApiCon;

                    plugLabel.Visible = true;
                    plugLabel.Text = pm.PlugNameEn;

                    if (!String.IsNullOrEmpty(pm.PlugIcon))
                    {
                        Image1.ImageUrl = pm.PlugIcon;
                        Image1.Visible = true;
                    }

                }
                else
                {
                    // PlugGuid is a label, so here it only holds a note; the real GUID is assigned
                    // when the plugin is first saved.
                    Image1.Visible = false;
                    plugLabel.Visible = false;
                    PlugName.Text = "在这里输入插件名";
                    PlugGuid.Text = "注:新创建插件为空";
                }
            }
            catch (Exception ex)
            {
                // Any exception while filling the form, for example a null field read through
                // ToString, ends in this one alert and leaves the form partly filled.
                xytools.web_alert("插件数据损坏,请重新下载安装!");
            }
            finally
            { }
        }
        /// <summary>
        /// 修改方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The id comes from the hidden field written by InitData, not from the query
                // string; 0 means insert.
                PlugId = SafeConvert.ToInt(hidPlugId.Value);

                MelnoLia.Data.Model.dorbefen_Plug pm = new MelnoLia.Data.Model.dorbefen_Plug();
                MelnoLia.Data.Model.dorbefen_PlugMenu pmu = new MelnoLia.Data.Model.dorbefen_PlugMenu();
                // For an update the stored record is loaded first, so columns the form does not
                // touch keep their values; for an insert pm stays a fresh model.
                if (PlugId != 0)
                {
                    pm = new dorbefen_Plug().GetModel(PlugId);
                }

                // On insert this value is replaced below by a newly generated GUID.
                pm.PlugGuid = PlugGuid.Text;
                pm.PlugName = PlugName.Text;
                pm.PlugNameEn = PlugNameEn.Text;
                pm.Author = Author.Text;
                pm.Con = Con.Text;
                pm.DefaultPage = SafeConvert.ToString(DefaultPage.Text);
                pm.ApiCon = ApiCon.Text;
                pm.HttpUrl = HttpUrl.Text;
                pm.IsEdit = SafeConvert.ToInt(IsEdit.SelectedValue);
                // Example: if GetPlugFile returns "~/Plug" and PlugNameEn is "demo", this gives
                // "~/Plug/demo", then "/Plug/demo" once the leading tilde is trimmed and doubled
                // slashes become single.
                pm.SetUpDir = (MelnoLia.Config.Plug.GetPlugFile() + @"/" + pm.PlugNameEn).TrimStart('~').Replace("//", "/");
                // The tilde is restored to make a virtual path again. A PlugNameEn such as "../x"
                // resolves outside the plugin root and is refused before any directory is created.
                if (!IsInPlugFolder("~" + pm.SetUpDir))
                    throw new ArgumentException("插件目录无效", "PlugNameEn");
                IO.CreateDirectory("~" + pm.SetUpDir);

                // The icon is optional; without an upload the existing PlugIcon is kept.
                if (icon.HasFile)
                {
                    string path = MelnoLia.Config.Plug.GetPlugFile() + @"/" + pm.PlugNameEn + "/images/";
                    if (!IO.DirectoryIsExists(path))
                        IO.CreateDirectory(path);
                    // Only the lower-cased extension of the uploaded name is checked. The file is
                    // always saved as "icon" plus that extension, so a new upload with the same
                    // extension replaces the old icon.
                    string ext = System.IO.Path.GetExtension(icon.FileName).ToLowerInvariant();
                    if (Array.IndexOf(new[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".ico" }, ext) < 0)
                        throw new ArgumentException("图标格式无效", "icon");
                    string filePath = path + "icon" + ext;
                    icon.SaveAs(Server.MapPath(filePath));
                    // Stored as a site-rooted path without the tilde, the same value InitData
                    // assigns to Image1.ImageUrl.
                    pm.PlugIcon = filePath.TrimStart('~').Replace("//", "/");

                }


                dorbefen_Plug bll = new dorbefen_Plug();
                if (PlugId != 0)
                {
                    pm.UpTime = DateTime.Now;
                    bll.Update(pm);
                }
                else
                {
                    // A new plugin starts unofficial and uncertified, with a fresh upper-case GUID
                    // that ties it to its menu rows.
                    pm.AddTime = DateTime.Now;
                    pm.IsOfficial = 0;
                    pm.IsCertification = 0;
                    pm.PlugGuid = System.Guid.NewGuid().ToString().ToUpper();

                    // Add returns the new id, which is copied back into pm so the later Update and
                    // the redirect both target the inserted row.
                    PlugId = bll.Add(pm);
                    pm.Id = PlugId;

                    // Each new plugin gets one root menu entry; MenuId 0 marks a root, and
                    // PlugMenu's tree walk starts from 0.
                    pmu.AddTime = DateTime.Now;
                    pmu.Href = String.Empty;
                    pmu.MenuId = 0;
                    pmu.Name = "默认菜单";
                    pmu.PlugGuid = pm.PlugGuid;
                    pmu.Tax = 0;
                    new dorbefen_PlugMenu().Add(pmu);
                }

                #region 保存成配置文件
                // Errors while writing the XML files are only logged, so the plugin row stays
                // saved and the user still sees the success message.
                try
                {
                    //info.xml,menu.xml
                    string infoXml = "/info.xml";
                    string infoXmlFile = String.Empty;

                    string menuXml = "/menu.xml";
                    string menuXmlFile = String.Empty;

                    // Both queries use the id and GUID just saved; single quotes in the GUID are
                    // doubled for the SQL string literal.
                    System.Data.DataSet infoDs = new dorbefen_Plug().GetList(" Id=" + PlugId + " ");
                    System.Data.DataSet pmuDs = new dorbefen_PlugMenu().GetList(" PlugGuid='" + pm.PlugGuid.Replace("'", "''") + "' ");

                    infoXmlFile = pm.SetUpDir + infoXml;
                    menuXmlFile = pm.SetUpDir + menuXml;

                    Utility.Data.DataToXml.CDataToXmlFile(infoDs, "~" + infoXmlFile);
                    Utility.Data.DataToXml.CDataToXmlFile(pmuDs, "~" + menuXmlFile);

                    // A second Update records the info.xml path, which for a new plugin is the
                    // first time that column is written.
                    pm.InfoXmlFile = infoXmlFile;
                    bll.Update(pm);


                }
                catch (Exception exs)
                {
                    EasyLog.WriteLog(exs);
                }
                #endregion

                // Redirecting with the id makes the next request reload the saved record through
                // InitData, so a new plugin reopens in edit mode.
                xytools.web_alert_new_url("已保存插件", "DesignPlug.aspx?plugid=" + PlugId);
            }
            catch (Exception ex)
            {
                EasyLog.WriteLog(ex);
                // PlugId holds whatever was reached before the failure: 0 if no insert happened,
                // which reopens the empty new-plugin form.
                xytools.web_alert_new_url("插件添加失败", "DesignPlug.aspx?plugid=" + PlugId);
            }
            finally
            {

            }
        }

        /// <summary>
        /// Maps both paths to absolute file paths; GetFullPath resolves ".." segments. Trailing
        /// separators are stripped, and the check accepts the root itself or anything beneath it,
        /// ignoring case. Appending a separator keeps "/Plug2" from matching a "/Plug" root.
        /// </summary>
        private bool IsInPlugFolder(string virtualPath)
        {
            string root = System.IO.Path.GetFullPath(Server.MapPath(MelnoLia.Config.Plug.GetPlugFile())).TrimEnd('\\', '/');
            string full = System.IO.Path.GetFullPath(Server.MapPath(virtualPath)).TrimEnd('\\', '/');
            return full.Equals(root, StringComparison.OrdinalIgnoreCase)
                || full.StartsWith(root + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }
    }
}
