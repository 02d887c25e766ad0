/*
 * Creates a single-page record from a posted form, or otherwise renders the empty creation form. A
 * post with action=add and the title, content and class-id fields inserts the record. It then
 * hands the new id to the AddLanguage and AddRes controls so they save the language and resource
 * entries, and redirects to the list. Any other request loads both controls into their
 * placeholders, configured for the dorbefen_SinglePage table.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MelnoLia.Web.Manage._control;

using Basic = MelnoLia.Basic;
using Data = MelnoLia.Data;

namespace MelnoLia.Web.Manage.Content
{
    public class SinglePageCreat : MelnoLia.Web.UI.ManageBasicPage
    {
        private Basic.BLL.dorbefen_SinglePage bll_singlepage;
        private Data.Model.dorbefen_SinglePage model_singlepage;
        protected PlaceHolder pLanguage;
        protected PlaceHolder pRes;
        public string E_DateNow = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            String[] url_key = new string[1] { "action" };
            String[] form_key = new string[3] { "hid_cc_id", "txt_title", "txt_con" };


            // The insert runs only when the query has action=add and all three form keys are
            // present. Every other request takes the form-building branch.
            if (Utility.xytools.url_existNoData(url_key) && Utility.xytools.url_get("action") == "add" && Utility.xytools.form_exist(form_key))
            {
                model_singlepage = new Data.Model.dorbefen_SinglePage();
                model_singlepage.sp_Title = Utility.xytools.form_get("txt_title");
                model_singlepage.sp_Con = Utility.xytools.form_get("txt_con");
                // int.Parse throws on a non-numeric class id, so no record is inserted in that
                // case.
                model_singlepage.sp_CustomClassId = int.Parse(Utility.xytools.form_get("hid_cc_id"));
                model_singlepage.sp_Seo_Keywords = Utility.xytools.form_get("txt_sp_seo_keywords");
                model_singlepage.sp_Seo_Description = Utility.xytools.form_get("txt_sp_seo_description");


                model_singlepage.sp_AddTime = DateTime.Now;

                // The value returned by Add is used as the new record's id for the language and
                // resource saves.
                int iRes = SinglePage_Insert(model_singlepage);
                // If Add returns 0 or less, nothing further happens: there are no saves and no
                // alert. The form controls are not loaded either, because they are built only in
                // the else branch.
                if (iRes > 0)
                {
                    //Add language
                    AddLanguage ucLanguage = new AddLanguage();
                    ucLanguage.FiledId = iRes.ToString();
                    ucLanguage.PostActionSave();
                    //Add res
                    AddRes ucAddRes = new AddRes();
                    ucAddRes.FiledId = iRes.ToString();
                    ucAddRes.FromTable = "dorbefen_SinglePage";
                    ucAddRes.PostActionSave();


                    Utility.xytools.web_alert_new_url("已发布成功!", "SinglePageList.aspx");
                }
            }
            else
            {
                // Set only on the branch that renders the form.
                E_DateNow = DateTime.Now.ToString();

                MelnoLia.Web.Manage._control.AddLanguage ucLanguage = (MelnoLia.Web.Manage._control.AddLanguage)Page.LoadControl(("~/Manage/_control/AddLanguage.ascx"));
                ucLanguage.FromTable = "dorbefen_SinglePage";
                ucLanguage.FromLanguage = 3;
                ucLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("sp_Title", "标题", "", 1, "width:80%;"));
                ucLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("sp_Con", "内容", "", 2, ""));
                // InitLoad is called after all field items are added and before the control joins
                // the placeholder.
                ucLanguage.InitLoad();
                pLanguage.Controls.Add(ucLanguage);


                MelnoLia.Web.Manage._control.AddRes ucAddRes = (MelnoLia.Web.Manage._control.AddRes)Page.LoadControl(("~/Manage/_control/AddRes.ascx"));
                ucAddRes.FromTable = "dorbefen_SinglePage";
                List<MelnoLia.Web.Manage._control.AddRes.FieldItem> ListFieldItem1;
                ListFieldItem1 = new List<MelnoLia.Web.Manage._control.AddRes.FieldItem>();
                // Each list added to ListItem is one resource group, so the form offers two empty
                // groups with the same four fields.
                ListFieldItem1.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                ListFieldItem1.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                ListFieldItem1.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                ListFieldItem1.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));

                ucAddRes.ListItem.Add(ListFieldItem1);

                List<MelnoLia.Web.Manage._control.AddRes.FieldItem> ListFieldItem2;
                ListFieldItem2 = new List<MelnoLia.Web.Manage._control.AddRes.FieldItem>();
                ListFieldItem2.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                ListFieldItem2.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                ListFieldItem2.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                ListFieldItem2.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));

                ucAddRes.ListItem.Add(ListFieldItem2);

                ucAddRes.InitLoad();
                pRes.Controls.Add(ucAddRes);


            }
        }
        /// <summary>
        /// A new BLL instance is created on each call. The result is whatever Add returns, which
        /// Page_Load reads as the new id.
        /// </summary>
        private int SinglePage_Insert(Data.Model.dorbefen_SinglePage info)
        {
            bll_singlepage = new Basic.BLL.dorbefen_SinglePage();
            return bll_singlepage.Add(info);
        }
    }
}
