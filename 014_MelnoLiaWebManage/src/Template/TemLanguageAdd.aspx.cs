/*
 * Admin form for adding one template language entry. The first request keeps the temid query value
 * in a hidden field. The save postback reads that id plus the six per-language texts, stamps the
 * record with user id 0 and the current time, stores it through the business layer, and sends the
 * browser back to the language list with an alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;

namespace MelnoLia.Web.Manage.Template
{
	public class TemLanguageAdd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected HiddenField hidTemId;
        protected TextBox txtChineseValue;
        protected TextBox txtTraditionalChineseValue;
        protected TextBox txtEnglishValue;
        protected TextBox txtJapaneseValue;
        protected TextBox txtKoreanValue;
        protected TextBox txtOtherValue;
        protected Button btnSave;
        protected Button btnCancle;

        public int TemId = 0;
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                // This is set only on the first request, so the template id survives the save
                // postback. A missing or non-numeric temid is stored as whatever StringToInt
                // returns, with 0 given as its fallback.
                hidTemId.Value = xytools.StringToInt(xytools.url_get("temid"),0).ToString();
            }             
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            int TemId = int.Parse(this.hidTemId.Value);
            string ChineseValue = this.txtChineseValue.Text;
            string TraditionalChineseValue = this.txtTraditionalChineseValue.Text;
            string EnglishValue = this.txtEnglishValue.Text;
            string JapaneseValue = this.txtJapaneseValue.Text;
            string KoreanValue = this.txtKoreanValue.Text;
            string OtherValue = this.txtOtherValue.Text;
            int Uid = 0;
            // Both the creation time and the update time are taken from the clock at the moment of
            // saving.
            DateTime UpTime =DateTime.Now;
            DateTime AddTime = DateTime.Now;

            MelnoLia.Data.Model.dorbefen_TemplateLanguage model = new MelnoLia.Data.Model.dorbefen_TemplateLanguage();

            model.TemId = TemId;
            model.ChineseValue = ChineseValue;
            model.TraditionalChineseValue = TraditionalChineseValue;
            model.EnglishValue = EnglishValue;
            model.JapaneseValue = JapaneseValue;
            model.KoreanValue = KoreanValue;
            model.OtherValue = OtherValue;
            model.Uid = Uid;
            model.UpTime = UpTime;
            model.AddTime = AddTime;

            MelnoLia.BLL.dorbefen_TemplateLanguage bll = new MelnoLia.BLL.dorbefen_TemplateLanguage();
            // An exception from Add only changes the alert text; success and failure both redirect
            // to TemLanguageList.aspx.
            try
            {
                bll.Add(model);
                xytools.web_alert_new_url("保存成功!", "TemLanguageList.aspx");
            }
            catch
            {
                xytools.web_alert_new_url("保存失败", "TemLanguageList.aspx");
            }
        }

        public void btnCancle_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("TemLanguageList.aspx");
        }
    }
}
