/*
 * Serves the single-page add screen in two modes, chosen by the request. A post with action=add
 * and the title, content and category fields inserts a dorbefen_SinglePage record. It then hands
 * the new id to the AddLanguage and AddRes controls so they can save their own posted data, and
 * finally alerts and redirects to the list. Any other request builds the empty form instead,
 * loading those two controls with their field definitions into the pLanguage and pRes
 * placeholders.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing.Design;
using System.Drawing.Imaging;
using MelnoLia.Web.Manage._control;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
using MelnoLia.Config;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.BasicContent
{
    public class SinglePage_Add : ManagePagebasic
    {

        /// <summary>
        /// Filled only on the form-drawing path, so it stays empty after a save post.
        /// </summary>
        public string E_DateNow = string.Empty;

        protected PlaceHolder pLanguage;
        protected PlaceHolder pRes;

        MelnoLia.BLL.dorbefen_SinglePage bll_singlepage;
        MelnoLia.Model.dorbefen_SinglePage model_singlepage;

        protected void Page_Load(object sender, EventArgs e)
        {
            //POST
            string[] ck_action = { "action" };
            string[] ck_post = { "hid_cc_id", "txt_title", "txt_con" };
            // All three conditions must hold for a save; a missing field or any other action value
            // falls through to drawing the form instead.
            if (xytools.url_existNoData(ck_action) && xytools.url_get("action") == "add" &&
                xytools.form_exist(ck_post))
            {
                //操作数据
                model_singlepage = new MelnoLia.Model.dorbefen_SinglePage();
                model_singlepage.sp_Title = xytools.form_get("txt_title");
                model_singlepage.sp_Con = xytools.form_get("txt_con");
                // int.Parse throws on a non-numeric or empty category id, so such a post fails
                // before anything is inserted.
                model_singlepage.CustomClassId = int.Parse(xytools.form_get("hid_cc_id"));
                // The SEO fields are not listed in ck_post, so they are read here without being
                // required.
                model_singlepage.sp_Seo_Keywords = xytools.form_get("txt_sp_seo_keywords");
                model_singlepage.sp_Seo_Description = xytools.form_get("txt_sp_seo_description");
                model_singlepage.sp_AddTime = DateTime.Now;
                // The value returned by the BLL Add call is used as the new record's id for the
                // follow-up saves below.
                int ai = SinglePage_Insert(model_singlepage);
                // When the insert returns zero or less, no extra data is saved and no alert is
                // shown; nothing further happens in this load.
                if (ai > 0)
                {
                    //多语言保存
                    AddLanguage al = new AddLanguage();
                    // Both controls get the new id as a string so that their posted values are
                    // tied to the record just inserted.
                    al.FiledId = ai.ToString();
                    al.PostActionSave();

                    AddRes ar = new AddRes();
                    ar.FiledId = ai.ToString();
                    // AddRes also needs the owning table name, the same FromTable value used when
                    // the form was drawn.
                    ar.FromTable = "dorbefen_SinglePage";
                    ar.PostActionSave();
                    xytools.web_alert_new_url("已发布成功!", "SinglePage.aspx");
                }
            }
            else
            {
                E_DateNow = DateTime.Now.ToString();
                // The control is loaded from its .ascx file and configured with the table,
                // FromLanguage and two field items before InitLoad is called.
                AddLanguage al = (AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                al.FromTable = "dorbefen_SinglePage";
                al.FromLanguage = 3;
                al.ListFieldItem.Add(new AddLanguage.FieldItem("sp_Title", "标题", "", 1, "width:80%;"));
                al.ListFieldItem.Add(new AddLanguage.FieldItem("sp_Con", "内容", "", 2, ""));
                al.InitLoad();
                pLanguage.Controls.Add(al);

                AddRes ar = (AddRes)LoadControl("~/Manage/_control/AddRes.ascx");
                ar.FromTable = "dorbefen_SinglePage";
                // Each inner list is one group of four resource fields; two identical groups are
                // added, so the form offers two resource entries.
                List<AddRes.FieldItem> li = new List<AddRes.FieldItem>();
                li.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                li.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                li.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                li.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                ar.ListItem.Add(li);

                li = new List<AddRes.FieldItem>();
                li.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                li.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                li.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                li.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                ar.ListItem.Add(li);

                // InitLoad is called only after FromTable and both field groups are set on the
                // control.
                ar.InitLoad();
                pRes.Controls.Add(ar);
            }
        }
        #region 添加数据
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private int SinglePage_Insert(MelnoLia.Model.dorbefen_SinglePage info)
        {
            // A new BLL instance is created for each insert, and the id it returns is passed back
            // unchanged to Page_Load.
            bll_singlepage = new MelnoLia.BLL.dorbefen_SinglePage();
            int rt = bll_singlepage.Add(info);
            return rt;
        }

        #endregion
    }
}
