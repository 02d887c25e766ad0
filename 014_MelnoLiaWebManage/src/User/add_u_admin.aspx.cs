/*
 * Creates a back-end admin account from the posted name, password and unlock flag when the query
 * action is "add". GetUserInfo looks up the name first, and the account is added and the page
 * redirects only when no row with that name exists. Otherwise the page shows a duplicate-name
 * alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Model;
using MelnoLia.BLL;
using MelnoLia.Utility;
namespace MelnoLia.Web.Manage.user
{
    public partial class add_u_admin : UI.ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_AdminInfo bll_A = new MelnoLia.BLL.dorbefen_AdminInfo();
        MelnoLia.Model.dorbefen_AdminInfo mdl_A = new MelnoLia.Model.dorbefen_AdminInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The action check also covers a missing key, because null fails the first
                // condition before ToString runs.
                if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "add")
                {
                    mdl_A.adm_UName = Request.Params["txt_adm_uname"].ToString();
                    // The stored password comes from the txt_adm_password2 field.
                    mdl_A.adm_UPassword = Request.Params["txt_adm_password2"].ToString();
                    mdl_A.adm_Unlock = Boolean.Parse(Request.Params["rad_adm_unlock"].ToString());

                    // The duplicate check must pass before Add, so a name is never inserted while
                    // a row with it exists.
                    if (!GetUserInfo())
                    {
                        try
                        {
                            // If Add throws, the empty catch skips the redirect and shows no
                            // message.
                            bll_A.Add(mdl_A);
                            xytools.web_alert_new_url("添加成功!", "u_admin_list.aspx");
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

        /// <summary>
        /// 检测数据插入的时候是否存在重复数据
        /// </summary>
        /// <returns></returns>
        protected bool GetUserInfo()
        { 
            bool isREd = false;

            // Single quotes in the name are doubled for the quoted literal, so O'Neil becomes
            // adm_uname='O''Neil'.
            DataSet ds = bll_A.GetList("adm_uname='" + Request.Params["txt_adm_uname"].ToString().Replace("'", "''") + "'");
            // Any matching row counts as a duplicate.
            if (ds.Tables[0].Rows.Count > 0)
            {
                isREd = true;
            }

            return isREd;
        }
      
}
}
