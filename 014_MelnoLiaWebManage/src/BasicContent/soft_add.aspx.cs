/*
 * Shows and processes a form for adding a software entry. Page_Load chooses its path by the query
 * string. With action=add, it requires some posted fields to be present and others to pass
 * form_existNoData. AddSoft then maps the form onto a dorbefen_Soft model, inserts it and saves
 * language and resource data under the new id, after which static pages are generated. Otherwise
 * it sets the current time and build pattern for the form and loads the language and resource user
 * controls into pLanguage and pRes. The BLL and model objects are created with the page instance
 * and used only by AddSoft.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Parse;
using MelnoLia.CMS;
using MelnoLia.CMS.Build;
using MelnoLia.Web.Manage._control;
using System.Collections.Generic;

namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class soft_add : System.Web.UI.Page
    {
        /// <summary>
        /// Both are set only when the form is shown; after a post they stay empty.
        /// </summary>
        public string E_DateNow = string.Empty;
        public string E_BuildPattern = string.Empty;

        /// <summary>
        /// One model instance per page request; AddSoft fills it field by field before its single
        /// Add call.
        /// </summary>
        private MelnoLia.BLL.dorbefen_Soft bll_soft = new MelnoLia.BLL.dorbefen_Soft();
        private MelnoLia.Model.dorbefen_Soft model_soft = new MelnoLia.Model.dorbefen_Soft();
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] arrUrlParameter = { "action" };
            // Only these four are checked for presence, and other fields AddSoft reads are not
            // checked unless they appear in the next array.
            string[] paramsName = { "hid_ccid", "txt_s_Title", "txt_s_AbTitle", "txt_s_TitleColor" };
            // Passed to form_existNoData; if either check fails, the empty-field alert is shown
            // and nothing is saved.
            string[] paramsIsNullName = { "txt_s_Title", "txt_s_Con" };
            //判断url是否正确
            if (xytools.url_existNoData(arrUrlParameter) && xytools.url_get("action") == "add")
            {
                //判断参数是否正确
                //判断空值项
                if (xytools.form_exist(paramsName) && xytools.form_existNoData(paramsIsNullName))
                {
                    // A positive result is the new id; 0 means Add did not return before an
                    // exception was caught.
                    int iresult = AddSoft();
                    if (iresult > 0)
                    {
                        //--------生成静态文件
                        BuildCenter.BuildSoftAdd(iresult);
                        // Static files for the new id are generated before the success alert
                        // redirects to soft.aspx.
                        xytools.web_alert_new_url("软件添加成功!", "soft.aspx");
                    }
                    else
                    {
                        xytools.web_alert("发布失败!");
                    }
                }
                else
                {
                    xytools.web_alert("有表单项为空值!");
                }
            }
            else
            {
                // Server local time, in the current culture's default format.
                E_DateNow = DateTime.Now.ToString();
                BuildInfo Ebuild = new BuildInfo();
                E_BuildPattern = Ebuild.GetBuildPattern();
                //--------添加多语言标题与内容----
                AddLanguage ucLanguage = (AddLanguage)this.LoadControl("~/Manage/_control/AddLanguage.ascx");
                ucLanguage.FromTable = "dorbefen_Soft";
                ucLanguage.FromLanguage = 3;
                // Three fields are registered here, and the list must be complete before InitLoad.
                ucLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("s_Title", "标题", "", 1, "width:80%;"));
                ucLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("s_AbCon", "内容摘要", "", 1, "width:80%;"));
                ucLanguage.ListFieldItem.Add(new AddLanguage.FieldItem("s_Con", "内容", "", 2, string.Empty));
                ucLanguage.InitLoad();
                pLanguage.Controls.Add(ucLanguage);
                //------------------------------

                //--------添加相关资源-------------
                AddRes ucRes = (AddRes)this.LoadControl("~/Manage/_control/AddRes.ascx");
                ucRes.FromTable = "dorbefen_Soft";
                List<AddRes.FieldItem> List_item = null;
                // Two identical groups of four fields are added to ListItem before InitLoad.
                List_item = new List<AddRes.FieldItem>();
                List_item.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                List_item.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                List_item.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                List_item.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                ucRes.ListItem.Add(List_item);
                //------------------------------
                List_item = new List<AddRes.FieldItem>();
                List_item.Add(new AddRes.FieldItem("res_Id", "资源id", string.Empty, 6, "width:80%"));
                List_item.Add(new AddRes.FieldItem("res_Title", "资源标题", string.Empty, 1, "width:80%"));
                List_item.Add(new AddRes.FieldItem("res_Con", "资源内容介绍", string.Empty, 4, "width:80%; height:50;"));
                List_item.Add(new AddRes.FieldItem("res_Url", "选择本地资源", string.Empty, 5, "width:80%"));
                ucRes.ListItem.Add(List_item);
                ucRes.InitLoad();
                pRes.Controls.Add(ucRes);
                //-------------------------
            }
        }

        //添加软件
        protected int AddSoft()
        {
            // Stays 0 unless bll_soft.Add returns.
            int iresult = 0;
            try
            {
                model_soft.s_AbCon = xytools.form_get("txt_s_AbCon");
                model_soft.s_AbTitle = xytools.form_get("txt_s_AbTitle");
                // A parse failure throws FormatException, a SystemException, so it lands in the
                // catch below with iresult still 0.
                model_soft.s_AddTime = DateTime.Parse(xytools.form_get("txt_s_AddTime"));
                model_soft.s_Ato = "dorbefen_AdminInfo";
                model_soft.s_Attribute = xytools.form_get("ck_s_Attribute");
                model_soft.s_AudiTing = int.Parse(xytools.form_get("ra_s_AudiTing"));
                // s_Author and s_Developer are both filled from txt_s_Developer.
                model_soft.s_Author = xytools.form_get("txt_s_Developer");
                model_soft.s_Build = bool.Parse(xytools.form_get("ra_s_Build"));
                model_soft.s_Con = xytools.form_get("txt_s_Con");
                model_soft.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
                model_soft.s_Demo_Url = xytools.form_get("txt_s_Demo_Url");
                model_soft.s_Description = xytools.form_get("txt_s_Description");
                model_soft.s_Developer = xytools.form_get("txt_s_Developer");
                // The download URL comes from txt_file_url, not from a txt_s_ named field.
                model_soft.s_Down_Url = xytools.form_get("txt_file_url");
                model_soft.s_DowndEgree = int.Parse(xytools.form_get("txt_s_DowndEgree"));
                model_soft.s_From = xytools.form_get("txt_s_From");
                model_soft.s_HrefUrl = xytools.form_get("txt_s_HrefUrl");
                // Produces /pattern/namepart2; for example soft, tool and .html give
                // /soft/tool.html.
                string HtmlFile = string.Format("/{0}/{1}{2}", xytools.form_get("txt_BuildPattern"), xytools.form_get("txt_s_HtmlFile"), xytools.form_get("txt_s_HtmlFile2"));
                model_soft.s_HtmlFile = HtmlFile;
                model_soft.s_IsAllowComment = bool.Parse(xytools.form_get("ra_s_IsAllowComment"));
                // New entries start as not created, with uid 0.
                model_soft.s_IsCreated = bool.Parse("false");
                model_soft.s_KeyWords = xytools.form_get("txt_s_KeyWords");
                model_soft.s_Lanage = xytools.form_get("sel_s_Lanage");
                model_soft.s_Linkman = xytools.form_get("txt_s_Linkman");
                model_soft.s_Os = xytools.form_get("txt_s_Os");
                model_soft.s_PageWay = bool.Parse(xytools.form_get("ra_s_PageWay"));
                model_soft.s_Pic = xytools.form_get("txt_s_Pic");
                model_soft.s_Size = xytools.form_get("txt_s_Size");
                model_soft.s_Tags = xytools.form_get("txt_s_Tags");
                model_soft.s_Title = xytools.form_get("txt_s_Title");
                model_soft.s_TitleColor = xytools.form_get("txt_s_TitleColor");
                model_soft.s_Type = xytools.form_get("sel_s_Type");
                model_soft.s_Uid = 0;
                model_soft.s_ViewDemoPic = xytools.form_get("hid_s_ViewDemoPic");
                // s_Views gets the same value as s_DowndEgree, parsed again from txt_s_DowndEgree.
                model_soft.s_Views = int.Parse(xytools.form_get("txt_s_DowndEgree"));
                //end
                iresult = bll_soft.Add(model_soft);
                //--多语言
                AddLanguage ucLanguage = new AddLanguage();
                ucLanguage.FiledId = iresult.ToString();
                ucLanguage.FromTable = "dorbefen_Soft";
                ucLanguage.PostActionSave();
                //-------------------
                //----添加相关资源------
                AddRes ucRes = new AddRes();
                ucRes.FiledId = iresult.ToString();
                ucRes.FromTable = "dorbefen_Soft";
                ucRes.PostActionSave();
                //---------------------
            }
            catch (SystemException e)
            {
                // The message is written to the response and the method still returns iresult.
                // That is 0 if Add had not returned, or the new id if a later save failed, which
                // Page_Load then treats as success.
                Response.Write(e.Message.ToString());
            }
            return iresult;
        }

    }
}
