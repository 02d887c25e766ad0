/*
 * Adds a menu entry to a plug and then rewrites that plug's menu XML file. The first load copies
 * the plugguid and plugid parameters into hidden fields and fills the parent dropdown through
 * PlugServer. The public fields are reset on every postback, so the click handler reads the hidden
 * fields instead. Button1_Click saves the new row, reloads every menu row for the plug's guid,
 * writes them to menu.xml under the plug's SetUpDir, then shows an alert that leads to
 * PlugMenu.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MelnoLia.Config;
using MelnoLia.Utility;
using MelnoLia.Data.Model;
using MelnoLia.Basic;
using MelnoLia.Action;
using MelnoLia.Utility.Data;

namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugAdd : System.Web.UI.Page
    {
        public string plugguid = string.Empty;
        public string plugid = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                plugguid = xytools.url_get("plugguid");
                plugid = xytools.url_get("plugid");
                hidPlugGuid.Value = plugguid;
                hidPlugId.Value = plugid;

                PlugServer.GetMenuTreeList(0, plugguid, ref DropDownList_MenuTreeId);
                // This item is inserted after the tree is filled, so it ends up first. Its value 0
                // is the MenuId that root entries carry.
                DropDownList_MenuTreeId.Items.Insert(0, new ListItem("无上级菜单", "0"));
            }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                dorbefen_PlugMenu model = new dorbefen_PlugMenu();
                model.AddTime = DateTime.Now;
                model.Href = txtChainedAddress.Text;
                model.MenuId = SafeConvert.ToInt(DropDownList_MenuTreeId.SelectedValue);
                model.Name = SafeConvert.ToString(txtName.Text);
                model.PlugGuid = hidPlugGuid.Value;
                model.Tax = SafeConvert.ToInt(txtSort.Text);
                new MelnoLia.Basic.BLL.dorbefen_PlugMenu().Add(model);

                dorbefen_Plug plugmodel = new dorbefen_Plug();
                plugmodel = new MelnoLia.Basic.BLL.dorbefen_Plug().GetModel(SafeConvert.ToInt(hidPlugId.Value));
                string addname = "/menu.xml";
                string filename = string.Empty;

                // Single quotes are doubled so the guid stays inside the quoted literal of the
                // filter expression.
                DataSet sqldata = new MelnoLia.Basic.BLL.dorbefen_PlugMenu().GetList(string.Format(" PlugGuid='{0}' ", (plugmodel.PlugGuid ?? string.Empty).Replace("'", "''")));
                filename = plugmodel.SetUpDir + addname;
                DataToXml.CDataToXmlFile(sqldata.Tables[0], "~" + filename);

                xytools.web_alert("保存成功！", "PlugMenu.aspx?id=" + hidPlugId.Value);
            }
            catch (Exception ex)
            {
                // Any exception thrown in the try block is only logged. No alert and no redirect
                // follow.
                EasyLog.WriteLog(ex);
            }
            finally
            {

            }
        }
    }
}
