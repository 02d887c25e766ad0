/*
 * Creates a single page from a post: when the query string's action is "add" and the xytools
 * checks pass for the id, title and content fields, it copies the posted title, content, category
 * id and SEO fields into a dorbefen_SinglePage model. It then hands the model to the business
 * layer through SinglePage_Insert. A positive returned id alerts and redirects to SinglePage.aspx.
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
using MelnoLia.CMS;

namespace MelnoLia.Web.Manage.BasicContent
{
    public class SinglePage_Add : ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_SinglePage bll_singlepage = null;
        MelnoLia.Model.dorbefen_SinglePage model_singlepage = null;//添加的所需数据表

        protected void Page_Load(object sender, EventArgs e)
        {
            string[] fun_add = { "action" };
            string[] sql_add = { "hid_cc_id", "txt_title", "txt_con" };
            //必须有参数 事物所需参数
            if (xytools.url_existNoData(fun_add) && xytools.url_get("action") == "add" && xytools.form_exist(sql_add))
            {
                model_singlepage = new MelnoLia.Model.dorbefen_SinglePage();
                model_singlepage.sp_Title = xytools.form_get("txt_title");
                model_singlepage.sp_Con = xytools.form_get("txt_con");
                // int.Parse throws FormatException if hid_cc_id is empty or non-numeric, and
                // Page_Load has no try block around it.
                model_singlepage.CustomClassId = int.Parse(xytools.form_get("hid_cc_id"));

                model_singlepage.sp_Seo_Keywords = xytools.form_get("txt_sp_seo_keywords");
                model_singlepage.sp_Seo_Description = xytools.form_get("txt_sp_seo_description");

                //返回记录号
                int insert_id = SinglePage_Insert(model_singlepage);
                 // A result of zero or less shows no message, and the page renders without a
                 // redirect.
                 if (insert_id > 0)
                {
                    xytools.web_alert_new_url("已发布成功!", "SinglePage.aspx");
                }
            }

        }
        #region 单页添加
        /// <summary>
        /// 单页添加
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private int SinglePage_Insert(MelnoLia.Model.dorbefen_SinglePage info)
        {
            // A new BLL instance is made on each call; the field keeps only the latest one.
            bll_singlepage = new MelnoLia.BLL.dorbefen_SinglePage();
            return bll_singlepage.Add(info);
        }
        #endregion
    }//end class
}
