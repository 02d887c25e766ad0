/*
 * Creates a new template group with its starting files and rows when the form is submitted.
 * Unnamed1_Click saves the group with an uppercase Guid and two uploaded pictures. It then creates
 * a folder named by that Guid under Config.Template.TemplatePath, adds a default home template,
 * and adds a '首页' column linked to that template. After clearing the column cache, it exports the
 * group, its templates and its columns to init.xml, list.xml and column.xml in that folder.
 * Finally it writes a placeholder home HTML file and redirects to TemplatesList.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.Basic;
using MelnoLia.Web.UI;
using MelnoLia.Utility.Web;
using MelnoLia.Utility.Data;
namespace MelnoLia.Web.Manage.Templates {
	/// <summary>
	/// Create 的摘要说明
	/// </summary>
	public partial class Create : ManageBasicPage {
		protected void Page_Load(object sender, EventArgs e) {
		}

		protected void Unnamed1_Click(object sender, EventArgs e) {
			try {
				//创建组
				Data.Model.dorbefen_TemplateGroup group = new Data.Model.dorbefen_TemplateGroup();
				group.AddTime = DateTime.Now;
				group.Authen = 0;
				group.Author = this.txtAuthor.Text;
				group.Con = this.txtCon.Text;
				// Both pictures go through WebUpLoad.PostActionUpLoad with the same arguments, and
				// the returned string is stored on the group.
				string ConPic = WebUpLoad.PostActionUpLoad(txtConPic.PostedFile, "manage", true);
				group.ConPic = ConPic;
				group.DownUrl = this.txtDownUrl.Text;
				// This Guid names the folder, and it is the key the template and column rows use
				// to point back to the group.
				group.Guid = System.Guid.NewGuid().ToString().ToUpper();
				group.HttpUrl = this.txtHttpUrl.Text;
				group.Name = this.txtName.Text;
				group.OfficialTemplate = 0;
				group.IsUse = 0;
				string Pic = WebUpLoad.PostActionUpLoad(txtPic.PostedFile, "manage", true);
				group.Pic = Pic;
				group.UpTime = DateTime.Now;
				Basic.BLL.dorbefen_TemplateGroup tgbll = new Basic.BLL.dorbefen_TemplateGroup();
				// Add returns the new row's ID, which the init.xml export below uses to select
				// just this group.
				group.ID = tgbll.Add(group);

				//创建文件夹
				string Dir = Config.Template.TemplatePath + group.Guid;
				string Xmlfile = Dir + "/init.xml";//安装包XML路径
				string ListXml = Dir + "/list.xml";//安装包XML路径
				string columnXml = Dir + "/column.xml";
				// For a group Guid G the home file is TemplatePath + "G/_首页.html"; the same path
				// becomes the template's FilePath and is mapped with Server.MapPath when the file
				// is written.
				string initHtmlFile = Dir + "/_首页.html";
				IO.CreateDirectory(Dir);

				//创建首页
				Data.Model.dorbefen_Template model = new Data.Model.dorbefen_Template();
				model.Acon = "首页";
				model.AddTime = DateTime.Now;
				model.Con = "首页(系统默认创建,可删除)";
				model.ConTable = "dorbefen_SinglePage";
				model.FilePath = initHtmlFile;
				model.GroupGuid = group.Guid;
				model.Guid = System.Guid.NewGuid().ToString().ToUpper();
				model.TYPE = 2;
				model.UpTime = DateTime.Now;
				Basic.BLL.dorbefen_Template tbll = new Basic.BLL.dorbefen_Template();
				tbll.Add(model);

				Data.Model.dorbefen_CustomClass cmodel = new Data.Model.dorbefen_CustomClass();
				cmodel.cc_AddTime = DateTime.Now;
				cmodel.cc_Con = "此处为模板初始化的首页模板,名为'首页'的栏目是所有模板集必须的。";
				cmodel.cc_ConTable = "dorbefen_CustomClass";
				cmodel.cc_ContemplateGuid = String.Empty;
				cmodel.cc_Description = String.Empty;
				cmodel.cc_Dirname = String.Empty;
				cmodel.cc_Display = "block";
				cmodel.cc_Domain = String.Empty;
				cmodel.cc_Guid = System.Guid.NewGuid().ToString().ToLower();
				cmodel.cc_HtmlFile = "index.html";
				cmodel.cc_InputTemplateGuid = String.Empty;
				cmodel.cc_KeyWords = String.Empty;
				cmodel.cc_Link = String.Empty;
				cmodel.cc_Name = "首页";
				cmodel.cc_P_id = 0;
				cmodel.cc_PGuid = String.Empty;
				cmodel.cc_Pic = String.Empty;
				cmodel.cc_Target = String.Empty;
				cmodel.cc_Tax = 0;
				cmodel.cc_TemplateGroup = model.GroupGuid;
				// The column points to the group and to the home template by their Guids, which
				// are both assigned before any of these rows is saved.
				cmodel.cc_TemplateGuid = model.Guid;
				cmodel.cc_Title = cmodel.cc_Name;
				cmodel.cc_Type = 2;
				cmodel.cc_UpTime = DateTime.Now;
				Basic.BLL.dorbefen_CustomClass cbll = new Basic.BLL.dorbefen_CustomClass();
				cbll.Add(cmodel);
				ColumnServer.RemoveCurrentCacheCustomClass();
				//完成





				//导出XML模板集
				DataToXml.CDataToXmlFile(
					tgbll.GetList(String.Format("Id={0}", group.ID)), Xmlfile);

				
				//完成
				DataToXml.CDataToXmlFile(
					tbll.GetList(String.Format("GroupGuid='{0}'", group.Guid)), ListXml);

				//完成
				DataToXml.CDataToXmlFile(
					cbll.GetList(String.Format("cc_TemplateGroup='{0}'", group.Guid)), columnXml);
				
				// The placeholder HTML is written last, after the three XML exports, in
				// Config.Basic.Encoding.
				IO.CreateHtml("模板为:" + group.Guid + "创建成功!<br/>你可以更改替换此html模板", Server.MapPath(initHtmlFile), Config.Basic.Encoding);
		
				xytools.web_alert_new_url("已保存", "TemplatesList.aspx");
			} catch (Exception ex) {
				// A failure partway leaves the earlier steps in place: rows already added and the
				// folder already created are not removed here.
				EasyLog.WriteLog(ex);
				xytools.web_alert("服务器忙!");
			}
		}
	}
}
