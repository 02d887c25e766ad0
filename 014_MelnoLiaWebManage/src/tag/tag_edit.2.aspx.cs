/*
 * On first load, deletes the tag given by tid when action is "del". Otherwise it loads that tag's
 * name into txt_tag_name and its id into Stag_id. Button1_Click saves the edited name under the
 * tid from the query string through bll_T.Update, then shows a message redirecting to
 * tag_list.aspx. bll_T and mdl_T are declared at the end of the class, but field initializers
 * still run before any handler.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.tag
{
    public class tag_edit : ManagePagebasic
    {
        protected HtmlForm form1;
        protected HtmlInputText txt_tag_name;
        protected Button Button1;
        #region
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack == true)
            {
                string[] url_keys_d = { "action" }; //url参数的keys
                string[] url_keys_f = { "tid" }; //url参数的keys
                // The delete path needs only the action and tid keys to pass url_exist. The load
                // path below also requires tid to be non-empty.
                if (xytools.url_exist(url_keys_d) == true && xytools.url_exist(url_keys_f) == true && xytools.url_get("action") == "del")
                {

                    try
                    {
                        bll_T.Delete(int.Parse(xytools.url_get("tid").ToString()));//删除
                        xytools.web_alert_new_url("删除成功!", "tag_list.aspx");
                    }
                    catch
                    {
                    }

                }
                else
                {
                    if (xytools.url_exist(url_keys_f) == true && xytools.url_get("tid") != "")
                    {
                        GetTag(int.Parse(xytools.url_get("tid")));//根据tid获得标签
                    }
                }
            }
        }
        #endregion
        #region
        //根据 tag id（tid）获得标签
        protected void GetTag(int id)
        {
            // mdl_T is replaced by the fetched model. If GetModel returns null, the property reads
            // that follow throw.
            mdl_T = bll_T.GetModel(id);
            txt_tag_name.Value = mdl_T.tag_Name;
            Stag_id = mdl_T.tag_ID.ToString();
        }
        #endregion
        #region
        //修改标签
        protected void Button1_Click(object sender, EventArgs e)
        {
            // On a postback GetTag is not called, so mdl_T here is the new instance from the field
            // initializer. Only its name and ID are set before Update.
            mdl_T.tag_Name = txt_tag_name.Value.ToString();
            mdl_T.tag_ID = int.Parse( xytools.url_get("tid"));
                // Exceptions from Update or from the message call are swallowed, and the page then
                // renders without any message.
                try
                {
                    bll_T.Update(mdl_T);//修改
                    WebHelper.ShowMessage_Urln(this, "已修改", "tag_list.aspx");
                }
                catch
                {
                }      
        }
        #endregion
        //查询表实例
        private MelnoLia.BLL.dorbefen_Tag bll_T = new MelnoLia.BLL.dorbefen_Tag();
        //Model实例
        private MelnoLia.Model.dorbefen_Tag mdl_T = new MelnoLia.Model.dorbefen_Tag();
        public string Stag_id="";//标签ID
    }
}
