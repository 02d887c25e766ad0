/*
 * On a non-postback request whose query string has an action of "add", reads the posted template
 * content, file path, linked table and type into a template model and adds it through the BLL.
 * After the add it alerts and redirects to tem_list.aspx. GetConTable joins the linked table with
 * an optional extension field id.
 */
using System;
using System.Web;
using System.Web.Security;
using MelnoLia.BLL;
using MelnoLia.Utility;
using MelnoLia.Web.UI;
using MelnoLia.Model;

namespace MelnoLia.Web.Manage.template
{
    public partial class up_template : ManagePagebasic
    {

        private MelnoLia.BLL.dorbefen_Template bll_T = new MelnoLia.BLL.dorbefen_Template();
        private MelnoLia.Model.dorbefen_Template mdl_T = new MelnoLia.Model.dorbefen_Template();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] url_param = { "action" };
                if (xytools.url_exist(url_param))
                {
                    if (xytools.url_get("action") == "add")
                    {
                        Addcom();
                    }
                }
            }
        }

        /// <summary>
        /// 添加模板
        /// </summary>
        protected void Addcom()
        {
            string[] form_param = { "txt_tem_acon", "txt_tem_fname", "hid_o_table" };
            if (xytools.form_exist(form_param))
            {
                mdl_T.tem_Acon = xytools.form_get("txt_tem_acon");
                mdl_T.tem_FilePath = xytools.form_get("txt_tem_fname");
                mdl_T.tem_ConTable = GetConTable(xytools.form_get("hid_o_table"), xytools.form_get("sel_temc_extf_id"));
                // sel_tem_type is not among the checked fields, and int.Parse runs before the try,
                // so a missing or non-numeric value throws here.
                mdl_T.tem_Type = int.Parse(xytools.form_get("sel_tem_type"));
                try
                {
                    bll_T.Add(mdl_T);
                    xytools.web_alert_new_url("已上传!", "tem_list.aspx");
                }
                catch { }
            }
            else
            {
                xytools.web_alert("表单有误!");
            }
        }

        //获取模板关联表信息
        protected string GetConTable(string contable,string extid)
        {
            // For example, ("news", "5") gives "news,5", while a null or empty extid gives "news".
            if (!string.IsNullOrEmpty(extid))
            {
                return contable + "," + extid;
            }
            else
            {
                return contable;
            }
        }


    }
}
