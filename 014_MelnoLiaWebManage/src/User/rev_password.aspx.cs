/*
 * Lets a logged-in administrator change their own password when the page first loads. If all three
 * form fields are present, it checks that the old password matches the one held in session and
 * that both new entries agree. It then writes the new password through the business layer and
 * redirects to the admin list. Each failed check shows an alert instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
namespace MelnoLia.Web.Manage.user
{
    public class rev_password : MelnoLia.Web.UI.ManagePagebasic
    {
        /// <summary>
        /// The model is filled from session and form values and then passed to this business
        /// object's Update.
        /// </summary>
        MelnoLia.BLL.dorbefen_AdminInfo bll_A = new MelnoLia.BLL.dorbefen_AdminInfo();
        MelnoLia.Model.dorbefen_AdminInfo mdl_A = new MelnoLia.Model.dorbefen_AdminInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Form values are read through xytools only on a non-postback request, not through
            // server-control events.
            if (!this.IsPostBack)
            {
                string[] str_form_post = {
                                             "txt_old_upassword",
                                             "txt_new_upassword",
                                             "txt_new_upassword2"
                                         };
                // If any of the three fields is absent, no check runs and the page simply renders.
                if (xytools.form_exist(str_form_post))
                {
                    if (this.Session["adm_upassword"] != null && this.Session["adm_upassword"].ToString() != "")
                    {
                        if (this.Session["adm_upassword"].ToString() == xytools.form_get("txt_old_upassword"))
                        {

                            if (xytools.form_get("txt_new_upassword") == xytools.form_get("txt_new_upassword2"))
                            {


                                // The id and user name come from session, so the update targets
                                // the logged-in account; a missing or non-numeric adm_id throws
                                // here, outside the try.
                                mdl_A.adm_ID = int.Parse(this.Session["adm_id"].ToString());
                                mdl_A.adm_UName = this.Session["adm_uname"].ToString();
                                // The second new-password field is used, and the check above makes
                                // it equal to the first.
                                mdl_A.adm_UPassword = xytools.form_get("txt_new_upassword2");
                                try
                                {
                                    // Any exception from the update is swallowed, so a failed save
                                    // shows no alert and no redirect.
                                    bll_A.Update(mdl_A);
                                    xytools.web_alert_new_url(
                                          "密码成功!", "u_admin_list.aspx");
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
