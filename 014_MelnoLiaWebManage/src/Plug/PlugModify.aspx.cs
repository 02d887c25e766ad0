/*
 * Edits one existing menu entry of a plug and then rebuilds that plug's menu.xml. The first load,
 * and only when id is present and non-blank, stores plugid in a hidden field and fills the form
 * from the record with that id. The record id is kept in lblId, which the click handler reads back
 * on postback. Button1_Click reloads the record and overwrites its name, parent, link and sort
 * order. It then saves the record and exports every menu row that shares the record's PlugGuid to
 * SetUpDir plus menu.xml. Finally it shows an alert that leads to PlugMenu.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using MelnoLia.Utility;
using MelnoLia.Data.Model;
using MelnoLia.Basic;
using MelnoLia.Action;
using MelnoLia.Utility.Data;

namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugModify : System.Web.UI.Page
    {
        public string plugguid = string.Empty;
        public int plugid = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")
                {
                    // Convert.ToInt32 throws on non-numeric text, unlike the SafeConvert calls
                    // beside it.
                    int Id = Convert.ToInt32(Request.Params["id"]);
                    plugguid = xytools.url_get("plugguid");
                    plugid = SafeConvert.ToInt(xytools.url_get("plugid"));
                    hidPlugId.Value = plugid.ToString();
                    ShowInfo(Id);
                }
            }

        }

        private void ShowInfo(int Id)
        {
            // The list must be filled before SelectedValue is assigned below, so that the stored
            // parent id can match an item.
            PlugServer.GetMenuTreeList(0, plugguid, ref DropDownList_MenuTreeId);
            DropDownList_MenuTreeId.Items.Insert(0, new ListItem("无上级菜单", "0"));
            dorbefen_PlugMenu model = new dorbefen_PlugMenu();
            model = new MelnoLia.Basic.BLL.dorbefen_PlugMenu().GetModel(Id);
           

            DropDownList_MenuTreeId.SelectedValue = MelnoLia.Utility.SafeConvert.ToString(model.MenuId);

            lblId.Text = model.Id.ToString();
            txtName.Text = model.Name;
            txtChainedAddress.Text = model.Href;

            txtSort.Text = model.Tax.ToString();
            txtDescription.Text = string.Empty;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            //修改操作

            int Id = int.Parse(lblId.Text);
            string Name = txtName.Text;
            int MenuTree = MelnoLia.Utility.SafeConvert.ToInt(DropDownList_MenuTreeId.SelectedValue);
            string ChainedAddress = txtChainedAddress.Text;
            int Sort = MelnoLia.Utility.SafeConvert.ToInt(txtSort.Text);
            string Description = txtDescription.Text;
            DateTime AddTime = DateTime.Now;
            dorbefen_PlugMenu model = new dorbefen_PlugMenu();
            // The stored record is loaded first, so fields not edited here, such as PlugGuid and
            // AddTime, keep their saved values on Update.
            model = new MelnoLia.Basic.BLL.dorbefen_PlugMenu().GetModel(Id);
            model.Id = Id;
            model.Name = Name;
            model.MenuId = MenuTree;
            model.Href = ChainedAddress;
            model.Tax = MelnoLia.Utility.SafeConvert.ToInt(Sort);

            MelnoLia.Basic.BLL.dorbefen_PlugMenu bll = new MelnoLia.Basic.BLL.dorbefen_PlugMenu();
            bll.Update(model);

            dorbefen_Plug plugmodel = new dorbefen_Plug();
            plugmodel = new MelnoLia.Basic.BLL.dorbefen_Plug().GetModel(SafeConvert.ToInt(hidPlugId.Value));
            string addname = "/menu.xml";
            string filename = string.Empty;

            // The filter uses the edited record's own PlugGuid, with single quotes doubled so the
            // value stays inside the quoted literal.
            DataSet sqldata = new MelnoLia.Basic.BLL.dorbefen_PlugMenu().GetList(string.Format(" PlugGuid='{0}' ", (model.PlugGuid ?? string.Empty).Replace("'", "''")));
            filename = plugmodel.SetUpDir + addname;
            MelnoLia.Utility.Data.DataToXml.CDataToXmlFile(sqldata.Tables[0],"~" + filename);

            xytools.web_alert("保存成功！", "PlugMenu.aspx?id=" + hidPlugId.Value);
        }
    }
}
