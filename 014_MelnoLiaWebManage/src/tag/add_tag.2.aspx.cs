/*
 * Adds one tag from a posted name on a first-time request that carries any non-empty action value.
 * It then shows a message on the same page instead of redirecting.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.Model;

namespace MelnoLia.Web.Manage.tag
{
    public class add_tag : MelnoLia.Web.UI.ManagePagebasic
    {
        dorbefen_Tag mdl_T = new dorbefen_Tag();
        MelnoLia.BLL.dorbefen_Tag bll_T = new BLL.dorbefen_Tag();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (this.Request.QueryString["action"] != null)
                {
                    // Any non-empty action is accepted; its value is never compared.
                    if(this.Request.QueryString["action"].ToString() !="")
                    {
                        // A missing or empty tag name skips the add and shows the empty-value
                        // message.
                        if (this.Request.Params["txt_tag_name"] != null && this.Request.Params["txt_tag_name"].ToString() != "")
                        {
                            mdl_T.tag_Name = this.Request.Params["txt_tag_name"].ToString();
                            // A positive return from Add counts as success, and zero or less shows
                            // the failure message; an exception from Add is not caught here.
                            if (bll_T.Add(mdl_T)>0)
                            {
                                WebHelper.ShowMessage (this,"添加成功!");
                            }
                            else
                            {
                                WebHelper.ShowMessage (this,"添加失败!");
                            }
                            
                        }
                        else
                        {
                            WebHelper.ShowMessage (this,"表单值为空");
                        }
                        
                    }

                }
            }
        }
    }
}
