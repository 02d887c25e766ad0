/*
 * Handles delete, update and display of one Lore record. All of it sits inside the !IsPostBack
 * check, so nothing runs when IsPostBack is true. The delete and edit checks are independent if
 * statements. Display runs only when action is not "edit" and a lid key exists. As a result, an
 * action=del request also calls Get_LoreList afterwards, unless the redirect alert has already
 * ended the response. Get_LoreList fills the public E_ strings from the first matching row, or
 * sets them to "nodate".
 */
using System;
using System.Data;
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
namespace MelnoLia.Web.Manage.lore
{
    public class edit_lore : ManagePagebasic
    {
        private MelnoLia.BLL.dorbefen_Lore bll_DL = new MelnoLia.BLL.dorbefen_Lore();
        private MelnoLia.Model.dorbefen_Lore mdl_DL = new MelnoLia.Model.dorbefen_Lore();
        #region
        public string E_lor_con;
        public string E_lor_url;
        public string E_rad_lor_target;
        public string E_Lid;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack == true)
            {
                string[] url_keys_d = { "lid" }; //url参数的keys
                string[] url_keys_f = { "action" };

                string[] url_key_form = { "txt_lor_con", "txt_lor_url", "rad_lor_target", "hid_Lid" }; //表单的keys

                //删除
                if (xytools.url_exist(url_keys_f) == true && xytools.url_exist(url_keys_d) == true && xytools.url_get("action") == "del")
                {
                    // Both the lid parse and Delete are inside the try, so a bad lid or a failed
                    // delete produces no response at all.
                    try
                    {
                        bll_DL.Delete(int.Parse(xytools.url_get("lid").ToString()));//删除
                        xytools.web_alert_new_url("删除成功!", "view_lore.aspx");
                    }
                    catch
                    { }
                }
                //修改
                if (xytools.url_exist(url_keys_f) == true && xytools.url_get("action") == "edit")
                {
                    // When action is "edit" but the form keys are missing, nothing is updated and
                    // no record is loaded.
                    if (xytools.form_exist(url_key_form) == true)
                    {
                        mdl_DL.lor_Con = xytools.form_get("txt_lor_con");
                        mdl_DL.lor_Url = xytools.form_get("txt_lor_url");
                        mdl_DL.lor_TarGet = xytools.form_get("rad_lor_target");
                        // The record to update comes from the hidden hid_Lid field, not from the
                        // query string.
                        mdl_DL.lor_ID = int.Parse(xytools.form_get("hid_Lid"));
                        try
                        {
                            bll_DL.Update(mdl_DL);//修改
                            xytools.web_alert_new_url("已更新!", "view_lore.aspx");
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    if (xytools.url_exist(url_keys_d) == true )
                    {
                        //查询
                        Get_LoreList();
                    }
                }
            }
        }
        #endregion
        #region
        //查询一片推荐位的内容
        protected void Get_LoreList()
        {
            // E_Lid keeps the raw query text. The id used in the query is parsed with TryParse, so
            // non-numeric input becomes 0 and the query becomes "lor_id=0".
            E_Lid = xytools.url_get("lid");
            int lid;
            int.TryParse(xytools.url_get("lid"), out lid);
            DataSet dmt = bll_DL.GetList("lor_id=" + lid);
            if (dmt.Tables[0].Rows.Count > 0)
            {
                E_lor_con = dmt.Tables[0].Rows[0]["lor_con"].ToString();
                E_lor_url = dmt.Tables[0].Rows[0]["lor_url"].ToString();
                E_rad_lor_target = dmt.Tables[0].Rows[0]["lor_target"].ToString();
            }
            else
            {
                // "nodate" marks a lid with no matching row.
                E_lor_con = "nodate";
                E_lor_url = "nodate";
                E_rad_lor_target = "nodate";
            }
        }
        #endregion
    }
}
