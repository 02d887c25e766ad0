/*
 * Changes the signed-in admin's password from a plain form post. Page_Load checks, in this order,
 * that the session holds a password, that the typed old password matches it and that the two new
 * entries agree. Only then does it load the admin by the session's adm_id, set the new password
 * and save. Each failed check shows its own alert and stops there.
 */
using System;
using System.Web.UI.WebControls;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.user
{
    public partial class rev_password : MelnoLia.Web.UI.ManagePagebasic
    {
        private MelnoLia.BLL.dorbefen_AdminInfo bll_A = new MelnoLia.BLL.dorbefen_AdminInfo();
        private MelnoLia.Model.dorbefen_AdminInfo mdl_A = new MelnoLia.Model.dorbefen_AdminInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Nothing happens unless all three password fields were posted.
                string[] fn = { "txt_old_upassword", "txt_new_upassword", "txt_new_upassword2" };
                if (xytools.form_exist(fn))
                {
                    if (Session["adm_upassword"] != null && Session["adm_upassword"].ToString() != "")
                    {
                        if (Session["adm_upassword"].ToString() == xytools.form_get("txt_old_upassword"))
                        {
                            if (xytools.form_get("txt_new_upassword") == xytools.form_get("txt_new_upassword2"))
                            {
                                // The record is keyed by the session's adm_id, and the user name
                                // is taken from the session rather than from the stored row.
                                mdl_A = this.bll_A.GetModel(int.Parse(Session["adm_id"].ToString()));
                                mdl_A.adm_UName = Session["adm_uname"].ToString();
                                mdl_A.adm_UPassword = xytools.form_get("txt_new_upassword2");
                                try
                                {
                                    // An Update exception is swallowed, leaving no alert and no
                                    // redirect.
                                    this.bll_A.Update(mdl_A);
                                    xytools.web_alert_new_url("密码成功!", "u_admin_list.aspx");
                                }
                                catch
                                {
 
                                }
                            }
                            else
                            {
                                xytools.web_alert("两次新密码输入不同");
                            }
                        }
                        else
                        {
                            xytools.web_alert("旧密码输入不正确!");
                        }
                    }
                    else
                    {
                        xytools.web_alert("对不起,原因:登录超时,或Session过期");
                    }

                }

            }
        }
    }
}
