/*
 * Adds a tag named by the txt_tag_name request value on the first request that carries a non-empty
 * action. It reports success, failure or an empty value with a message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.tag
{
    public class add_tag : ManagePagebasic
    {
        MelnoLia.Model.dorbefen_Tag mdl_T = new MelnoLia.Model.dorbefen_Tag();
        MelnoLia.BLL.dorbefen_Tag bll_T = new MelnoLia.BLL.dorbefen_Tag();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Any non-empty action value leads to the insert; the value itself is not checked.
                if (Request.QueryString["action"] != null)
                {
                    if (Request.QueryString["action"].ToString() != "")
                    {
                        // Request.Params looks in the query string, form, cookies and server
                        // variables, so the name may come from any of them.
                        if (Request.Params["txt_tag_name"] != null && Request.Params["txt_tag_name"].ToString() != "")
                        {
                            mdl_T.tag_Name = Request.Params["txt_tag_name"].ToString();
                            // A return value above zero counts as success; zero or less shows the
                            // failure message.
                            if (bll_T.Add(mdl_T) > 0)
                            {
                                WebHelper.ShowMessage(this, "添加成功!");
                            }
                            else
                            {
                                WebHelper.ShowMessage(this, "添加失败!");
                            }
                        }
                        else
                        {
                            WebHelper.ShowMessage(this, "表单值为空");
                        }

                    }
                }
            }
        }
    }
}
