/*
 * Creates an administrator account from a form that reaches this page with action=add in the query
 * string, on a first (non-postback) load. Page_Load fills the shared model from the submitted user
 * name, the second password field and the unlock radio. GetUserInfo then looks up rows with that
 * name, and the model goes to the business layer's Add only when none is found. A matching name
 * produces an alert instead.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Basic;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.User
{
    public class AdministratorAdd : ManageBasicPage
    {
        /// <summary>
        /// Business-layer object and model shared by Page_Load and GetUserInfo for the current
        /// request.
        /// </summary>
        Basic.BLL.dorbefen_AdminInfo bll_log = new Basic.BLL.dorbefen_AdminInfo();
        Data.Model.dorbefen_AdminInfo mdl_A = new Data.Model.dorbefen_AdminInfo();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "add")
                {
                    mdl_A.adm_UName = Request.Params["txt_adm_uname"].ToString();
                    mdl_A.adm_UPassword = Request.Params["txt_adm_password2"].ToString();
                    // bool.Parse accepts only "True" or "False" (any case, trimmed), so any other
                    // radio value throws FormatException. A missing field makes ToString throw
                    // NullReferenceException, and neither exception is caught here.
                    mdl_A.adm_Unlock = bool.Parse(Request.Params["rad_adm_unlock"].ToString());
                    if (!GetUserInfo())
                    {
                        try
                        {
                            
                            // Any exception from Add or from the alert call is caught and dropped,
                            // so a failed insert shows no message.
                            bll_log.Add(mdl_A);
                            xytools.web_alert_new_url("添加成功!", "AdministratorList.aspx");
                        }
                        catch { }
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
            bool isExist = false;
            // Single quotes in the name are doubled inside the quoted literal, e.g. O'Neil becomes
            // adm_uname='O''Neil'.
            DataSet agLog = bll_log.GetList("adm_uname='" + Request.Params["txt_adm_uname"].ToString().Replace("'", "''") + "'");
            if (agLog.Tables[0].Rows.Count > 0)
            {
                isExist = true;
            }
            return isExist;
        }
    }
}
