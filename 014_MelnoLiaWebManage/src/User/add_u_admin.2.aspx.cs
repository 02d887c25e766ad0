/*
 * Adds an admin account from request values when the query string says action=add, and refuses
 * names that already exist. GetUserInfo looks the name up first, and only a name with no match is
 * passed to the business layer.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.user
{
    public class add_u_admin : MelnoLia.Web.UI.ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_AdminInfo bll_A = new BLL.dorbefen_AdminInfo();
        MelnoLia.Model.dorbefen_AdminInfo mdl_A = new Model.dorbefen_AdminInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (this.Request.QueryString["action"] != null && this.Request.QueryString["action"].ToString() == "add")
                {
                    // Request.Params merges query string, form, cookies and server variables; a
                    // missing key throws on ToString, and nothing here catches it.
                    mdl_A.adm_UName = this.Request.Params["txt_adm_uname"].ToString();
                    mdl_A.adm_UPassword = this.Request.Params["txt_adm_password2"].ToString();
                    mdl_A.adm_Unlock = bool.Parse(this.Request.Params["rad_adm_unlock"].ToString());
                    if (!GetUserInfo())
                    {
                        try
                        {
                            // If Add throws, the empty catch leaves the page without any message.
                            bll_A.Add(mdl_A);
                            xytools.web_alert_new_url("添加成功!", "u_admin_list.aspx");
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        xytools.web_alert("您添加的用户名已经存在,请尝试其他名称");
                    }
                }
            }
        }
        protected bool GetUserInfo()
        {
            bool boolT = false;
            // Single quotes are doubled before the name goes into the filter, e.g. a'b becomes
            // adm_uname='a''b'; any returned row means the name is taken.
            DataSet ds = bll_A.GetList("adm_uname='" + this.Request.Params["txt_adm_uname"].ToString().Replace("'", "''") + "'");
            if (ds.Tables[0].Rows.Count >0)
            {
                boolT =true;
            }
            return boolT;
        }
    }
}
