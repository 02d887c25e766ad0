/*
 * Adds a named subclass under a special topic from a form post. The topic id arrives in the query
 * string as spe_id and in the form as hid_spe_id, and the name arrives as txt_spec_Name. Page_Load
 * acts only when xytools reports the action key and both form keys. It then requires both posted
 * values to be non-empty and calls AddSpecialClass, which builds the model and hands it to the
 * business layer. The alert shown afterwards either redirects back to the topic's list or reports
 * failure.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;

namespace MelnoLia.Web.Manage.BasicContent
{
    public partial class SpecialClass_Add : System.Web.UI.Page
    {

        #region 属性
        /// <summary>
        /// Topic id taken from the spe_id query value; it stays null when that value is empty, and
        /// it is public so the page markup can read it.
        /// </summary>
        public string strSpeID; 
        #endregion

        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            #region URL参数
            string[] keys = new string[] { "action" };
            string[] keys2 = new string[] { "txt_spec_Name", "hid_spe_id" };
            if (xytools.url_get("spe_id") != "")
            {
                strSpeID = xytools.url_get("spe_id");
            } 
            #endregion

            if (xytools.url_existNoData(keys) && xytools.form_existNoData(keys2))
            {
                if (xytools.form_get("txt_spec_Name") != "" && xytools.form_get("hid_spe_id") != "")
                {

                    int num = AddSpecialClass();
                    if (num > 0)
                    {


                        // The redirect target uses the posted hid_spe_id rather than strSpeID, so
                        // the list shown is the topic named in the form.
                        xytools.web_alert_new_url("模块已添加成功!", "SpecialClass.aspx?spe_id=" + xytools.form_get("hid_spe_id"));
                    }
                    else
                    {
                        xytools.web_alert("发布失败!");
                    }
                }
                else
                {
                    xytools.web_alert("模块名称不能为空");
                }
            }
        }
        #endregion

        #region 添加
        protected int AddSpecialClass()
        {
            MelnoLia.BLL.dorbefen_SpecialClass bll = new MelnoLia.BLL.dorbefen_SpecialClass();
            MelnoLia.Model.dorbefen_SpecialClass model = new MelnoLia.Model.dorbefen_SpecialClass();
            model.spec_Name = xytools.form_get("txt_spec_Name");
            // int.Parse throws on a non-numeric hid_spe_id; Page_Load has already ruled out an
            // empty one.
            model.spec_SpecialID = int.Parse(xytools.form_get("hid_spe_id"));
            // Page_Load treats a result greater than zero as success.
            return bll.Add(model);
        } 
        #endregion
    }
}
