/*
 * Renames an existing special-topic subclass in two passes. On a request with action=edit and
 * spec_id, Page_Load loads the record into mSpecialClass and exposes its id and name to the
 * markup. On a post carrying action and txt_spec_Name, it reloads the record by the hidden
 * hid_spec_id, replaces the name and saves it. It then redirects either to the posted from_url or
 * with a plain message. A from query value is also captured into from_url so the form can carry it
 * back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Model;
using MelnoLia.BLL;
using MelnoLia.Utility;
using System.Text.RegularExpressions;

namespace MelnoLia.Web.Manage.BasicContent
{
    public partial class SpecialClass_Edit : System.Web.UI.Page
    {
        #region 属性
        public string str_spec_id = string.Empty;
        /// <summary>
        /// 专题名称
        /// </summary>
        public string str_spec_name = string.Empty; 
        #endregion

        #region 页面变量
        MelnoLia.Model.dorbefen_SpecialClass mSpecialClass = new MelnoLia.Model.dorbefen_SpecialClass();
        MelnoLia.BLL.dorbefen_SpecialClass bllSpecial = new MelnoLia.BLL.dorbefen_SpecialClass(); 
        public string from_url = string.Empty;
        #endregion

        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            #region URL参数
            string[] keys = new string[] { "action" };
            string[] keys2 = new string[] { "txt_spec_Name" };
            string[] keys3 = new string[] { "from" };
            string[] keys4 = new string[] { "from_url" };
            if (xytools.url_existNoData(keys3))
            {
                // Takes everything after the first "from=" in the decoded current URL, because the
                // lookbehind starts the match there and .+ runs to the end; e.g.
                // /x.aspx?a=1&from=list.aspx?p=2 yields list.aspx?p=2.
                from_url = Regex.Match("@" + Server.UrlDecode(xyurl.GetCurrURL()), "(?<=from=).+").Value.ToString();
            }

            #endregion
            string[] spec = new string[] { "spec_id" };
            if (xytools.url_existNoData(spec) && (xytools.url_get("action") == "edit"))
            {

                mSpecialClass = bllSpecial.GetModel(int.Parse(xytools.url_get("spec_id")));

                str_spec_id = mSpecialClass.spec_ID.ToString();
                str_spec_name = mSpecialClass.spec_Name.ToString();
            }
            if (xytools.url_existNoData(keys) && xytools.form_existNoData(keys2))
            {
                // The record is fetched again by the hidden id instead of reusing the edit-branch
                // model, since a post creates a fresh page instance whose fields start empty.
                mSpecialClass = bllSpecial.GetModel(int.Parse(xytools.form_get("hid_spec_id")));
                mSpecialClass.spec_Name = xytools.form_get("txt_spec_Name");
                try
                {
                    bllSpecial.Update(mSpecialClass);
                    if (xytools.form_existNoData(keys4))
                    {
                        xytools.web_alert_new_url("专题子类已修改", xytools.form_get("from_url"));
                    }
                    else
                    {
                        xytools.web_alert_new_url("已修改");
                    }
                }
                catch { }
            }

        }
        #endregion

    }
}
