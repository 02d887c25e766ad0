/*
 * Edits or deletes a tag chosen by the "tid" query value. On first load, action=del deletes the
 * tag and redirects to the list; otherwise a non-empty tid loads the tag name into txt_tag_name.
 * The button postback saves the edited name back under the same tid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.BLL;
using MelnoLia.Utility;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.tag
{
    public partial class tag_edit : ManagePagebasic
    {
        dorbefen_Tag bll_T = new dorbefen_Tag();
        MelnoLia.Model.dorbefen_Tag mdl_T = new MelnoLia.Model.dorbefen_Tag();
        public string Stag_id = "";

        #region 页面主体
        /// <summary>
        /// 页面加载处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] tid = { "action" };
                string[] action1 = { "tid" };

                // Both the "action" and "tid" keys must be present before "action" is compared
                // with "del".
                if (xytools.url_exist(tid) && xytools.url_exist(action1) && xytools.url_get("action") == "del")//删除
                {
                    try
                    {
                        // int.Parse throws on a non-numeric tid, which lands in the empty catch,
                        // so no alert is shown.
                        bll_T.Delete(int.Parse(xytools.url_get("tid").ToString()));
                        xytools.web_alert_new_url("删除成功!", "tag_list.aspx");
                    }
                    catch { }
                }
                else
                {
                    if (xytools.url_exist(action1) && xytools.url_get("tid") != "")//修改
                    {
                        GetTag(int.Parse(xytools.url_get("tid")));
                    }
                }
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 获取Tag属性
        /// </summary>
        /// <param name="id">Tag ID</param>
        protected void GetTag(int id)
        {
            // Stag_id comes from the loaded model rather than the query string, so it stays ""
            // until a tag loads.
            mdl_T = bll_T.GetModel(id);
            txt_tag_name.Value = mdl_T.tag_Name;
            Stag_id = mdl_T.tag_ID.ToString();
        }
        #endregion

        protected void Button1_Click(object sender, EventArgs e)
        {
            // A postback gets a new page object, so mdl_T carries only the name and id set here.
            // The tid is parsed again from the query string.
            mdl_T.tag_Name = txt_tag_name.Value.ToString();
            mdl_T.tag_ID = int.Parse(xytools.url_get("tid"));
            try
            {
                bll_T.Update(mdl_T);
                WebHelper.ShowMessage_Urln(this, "已修改", "tag_list.aspx");
            }
            catch { }
        }
    }
}
