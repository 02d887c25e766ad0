/*
 * Edits a tip entry. Work happens only when the request is not a postback. action=del with a lid
 * deletes the record and redirects. action=edit with all four form fields present updates the
 * record. Otherwise, a lid loads the record into public fields that the edit form displays.
 */
using System;
using System.Data;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.lore
{
    public partial class edit_lore : MelnoLia.Web.UI.ManagePagebasic
    {
        private MelnoLia.BLL.dorbefen_Lore bll_DL = new MelnoLia.BLL.dorbefen_Lore();
        private MelnoLia.Model.dorbefen_Lore mdl_DL = new MelnoLia.Model.dorbefen_Lore();
        public string E_lor_con;
        public string E_lor_url;
        public string E_rad_lor_target;
        public string E_Lid;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                String[] url_param = new String[] { "lid" };
                String[] url_actionparam = new String[] { "action" };
                String[] form_param = new String[] { "txt_lor_con", "txt_lor_url", "rad_lor_target", "hid_Lid" };

                if (xytools.url_exist(url_actionparam) && xytools.url_exist(url_param) && xytools.url_get("action") == "del")     //如果删除
                {
                    try
                    {
                        // A non-numeric lid or a failed delete is swallowed with no message.
                        bll_DL.Delete(int.Parse(xytools.url_get("lid").ToString()));
                        xytools.web_alert_new_url("删除成功!", "view_lore.aspx");
                    }
                    catch { }

                }

                if (xytools.url_exist(url_actionparam) && xytools.url_get("action") == "edit")     //如果要更新的话
                {
                    // If any of the four form fields is missing, the edit request does nothing.
                    if (xytools.form_exist(form_param))
                    {
                        mdl_DL.lor_Con = xytools.form_get("txt_lor_con");             //内容
                        mdl_DL.lor_Url = xytools.form_get("txt_lor_url");             //链接
                        mdl_DL.lor_TarGet = xytools.form_get("rad_lor_target");    //打开方式
                        // The id comes from a hidden field and is parsed outside the try, so a
                        // non-numeric value throws.
                        mdl_DL.lor_ID = int.Parse(xytools.form_get("hid_Lid"));    //ID

                        try
                        {
                            bll_DL.Update(mdl_DL);                                             //更新数据库
                            xytools.web_alert_new_url("已更新!", "view_lore.aspx");       //提示更新成功！
                        }
                        catch { }
                    }
                }
                else
                {
                    if (xytools.url_exist(url_param))
                    {
                        Get_LoreList();   //通过参数得到获取的ID列表的方法
                    }
                }
            }
        }

        /// <summary>
        /// Fills E_Lid, E_lor_con, E_lor_url and E_rad_lor_target from the record named by the lid
        /// query value.
        /// </summary>
        protected void Get_LoreList()                      //获取上传参数ID ，得到ID的信息列表
        {
            E_Lid = xytools.url_get("lid");                                                        //参数加入全局变量
            int lid;
            // A non-numeric lid becomes 0, so the query looks for lor_id=0.
            int.TryParse(E_Lid, out lid);
            DataSet datalor = bll_DL.GetList("lor_id=" + lid);               //id列表
            // Only the first matching row is used.
            if (datalor.Tables[0].Rows.Count > 0)                                                    //如果数量大于0
            {
                E_lor_con = datalor.Tables[0].Rows[0]["lor_con"].ToString();       //内容
                E_lor_url = datalor.Tables[0].Rows[0]["lor_url"].ToString();       //链接
                E_rad_lor_target = datalor.Tables[0].Rows[0]["lor_target"].ToString(); //打开方式
            }
            else                                                     //如果是错误的参数的的话
            {
                // "nodate" fills all three fields when no record matches, so the form never gets
                // null values.
                E_lor_con = "nodate";
                E_lor_url = "nodate";
                E_rad_lor_target = "nodate";
            }
        }
    }
}
