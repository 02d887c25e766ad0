/*
 * Assigns roles to an administrator account. On first load, InitData stores accountId from the
 * query in a hidden field and fills two list boxes, one with roles the account lacks and one with
 * roles it holds. The action=add check runs on every load, postback or not. In that case the page
 * output is hidden and Add replaces the account's links: it deletes them all, then adds one per id
 * in the comma-separated hidden field. Add writes "1" on success and "-2" after logging a failure.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using MelnoLia.Utility;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;

namespace MelnoLia.Web.Manage.User
{
    public partial class SelectRoles : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm f2;
        protected HiddenField HiddenField_AccountId;
        protected ListBox ListBox_Roles;
        protected ListBox ListBox_SelectRoles;
        protected HiddenField HiddenField_SelectRoles;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InitData();
            }
            string _action = xytools.url_get("action");
            if (!string.IsNullOrEmpty(_action))
            {
                switch (_action)
                {
                    case "add":
                        // With Page.Visible false the controls are not rendered, so the response
                        // carries only what Add writes.
                        this.Page.Visible = false;
                        Add();
                        break;

                }
            }

        }
        protected void Add()
        {
            try
            {
                string r = Request.Params["aa"];
                // Both values come from hidden fields. On a first load InitData has already run
                // and set the account id from the query string.
                int accounid = SafeConvert.ToInt(this.HiddenField_AccountId.Value);//操作员id
                string ross = SafeConvert.ToString(this.HiddenField_SelectRoles.Value);//选择的id
                //删除所有角色
                new Basic.BLL.dorbefen_RolesAdminInfo().DeleteList(string.Format(
                    " select ra_ID from dorbefen_RolesAdminInfo where ra_Adm_Id={0}   "
                    , accounid));
                // All links were removed just before this check, so an empty selection leaves the
                // account with no roles.
                if (!String.IsNullOrEmpty(ross))
                {
                    // E.g. "3,7," becomes "3,7" and then ["3","7"], so two links are added. An
                    // empty entry as in "3,,7" yields 0 and is skipped.
                    ross = ross.TrimEnd(',');
                    string[] ss = ross.Split(',');
                    foreach (string Arrr in ss)
                    {
                        int rid = SafeConvert.ToInt(Arrr, 0);
                        if (rid == 0)
                            continue;
                        Data.Model.dorbefen_RolesAdminInfo rai = new Data.Model.dorbefen_RolesAdminInfo();
                        rai.ra_AddTime = DateTime.Now;
                        rai.ra_Adm_Id = accounid;
                        rai.ra_R_Id = rid;
                        new Basic.BLL.dorbefen_RolesAdminInfo().Add(rai);
                    }
                }
                xytools.write("1");
            }
            catch (Exception err)
            {
                EasyLog.WriteLog(err);
                xytools.write("-2");
            }
            return;
        }
        protected void InitData()
        {
            this.HiddenField_AccountId.Value = SafeConvert.ToString(xytools.url_get("accountId"));
            // Both lists filter on the same subquery, one with "not in" and one with "in", which
            // splits the roles into available and already held.
            ListBox_Roles.DataSource = new Basic.BLL.dorbefen_Roles().GetList(string.Format(
                "r_ID not in (select ra_R_Id from dorbefen_RolesAdminInfo where ra_Adm_Id={0})   ",
                SafeConvert.ToInt(HiddenField_AccountId.Value)));
            ListBox_Roles.DataTextField = "r_Name";
            ListBox_Roles.DataValueField = "r_ID";
            ListBox_Roles.DataBind();
            ListBox_SelectRoles.DataSource = new Basic.BLL.dorbefen_Roles().GetList(string.Format(
               "r_ID in (select ra_R_Id from dorbefen_RolesAdminInfo where ra_Adm_Id={0})  ",
                SafeConvert.ToInt(HiddenField_AccountId.Value)));
            ListBox_SelectRoles.DataTextField = "r_Name";
            ListBox_SelectRoles.DataValueField = "r_ID";
            ListBox_SelectRoles.DataBind();
        }
    }
}
