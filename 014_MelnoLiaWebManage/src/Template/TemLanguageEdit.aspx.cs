/*
 * Admin form for editing one template language record. The first request with a non-blank id loads
 * the record into a label and text boxes. The save postback parses every box back into a full
 * model and overwrites the stored record, including the user id and both timestamps exactly as the
 * boxes hold them.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Template
{
    public class TemLanguageEdit : System.Web.UI.Page
	{
		protected HtmlForm form1;
		protected Label lblId;
		protected TextBox txtTemId;
		protected TextBox txtChineseValue;
		protected TextBox txtTraditionalChineseValue;
		protected TextBox txtEnglishValue;
		protected TextBox txtJapaneseValue;
		protected TextBox txtKoreanValue;
		protected TextBox txtOtherValue;
		protected TextBox txtUid;
		protected TextBox txtUpTime;
		protected TextBox txtAddTime;
		protected Button btnSave;
		protected Button btnCancle;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.Page.IsPostBack)
			{
				// Request.Params searches the query string, form, cookies and server variables.
				// Convert.ToInt32 throws on text that is not a whole number.
				if (Request.Params["id"] != null && Request.Params["id"].Trim()!="")
				{					
					int Id= System.Convert.ToInt32(Request.Params["id"]);					
					ShowInfo(Id);																				
				}
			}
		}
			
	private void ShowInfo(int Id)
	{
		MelnoLia.BLL.dorbefen_TemplateLanguage bll=new MelnoLia.BLL.dorbefen_TemplateLanguage();
		MelnoLia.Data.Model.dorbefen_TemplateLanguage model=bll.GetModel(Id);

		// lblId carries the record key into the save postback, because btnSave_Click reads the key
		// back from this label.
		this.lblId.Text=model.Id.ToString();
		this.txtTemId.Text=model.TemId.ToString();
		this.txtChineseValue.Text=model.ChineseValue;
		this.txtTraditionalChineseValue.Text=model.TraditionalChineseValue;
		this.txtEnglishValue.Text=model.EnglishValue;
		this.txtJapaneseValue.Text=model.JapaneseValue;
		this.txtKoreanValue.Text=model.KoreanValue;
		this.txtOtherValue.Text=model.OtherValue;
		this.txtUid.Text=model.Uid.ToString();
		this.txtUpTime.Text=model.UpTime.ToString();
		this.txtAddTime.Text=model.AddTime.ToString();

	}

	public void btnSave_Click(object sender, System.EventArgs e)
	{
		// int.Parse and DateTime.Parse throw FormatException on blank or malformed text, so a bad
		// value in any numeric or date box stops the save before Update runs.
		int Id=int.Parse(this.lblId.Text);
		int TemId=int.Parse(this.txtTemId.Text);
		string ChineseValue=this.txtChineseValue.Text;
		string TraditionalChineseValue=this.txtTraditionalChineseValue.Text;
		string EnglishValue=this.txtEnglishValue.Text;
		string JapaneseValue=this.txtJapaneseValue.Text;
		string KoreanValue=this.txtKoreanValue.Text;
		string OtherValue=this.txtOtherValue.Text;
		int Uid=int.Parse(this.txtUid.Text);
		// The timestamps were written with ToString under the current culture and are parsed back
		// the same way. UpTime is not refreshed here, so it keeps whatever value the box holds.
		DateTime UpTime=DateTime.Parse(this.txtUpTime.Text);
		DateTime AddTime=DateTime.Parse(this.txtAddTime.Text);
		
		MelnoLia.Data.Model.dorbefen_TemplateLanguage model=new MelnoLia.Data.Model.dorbefen_TemplateLanguage();
		
		model.Id=Id;
		model.TemId=TemId;
		model.ChineseValue=ChineseValue;
		model.TraditionalChineseValue=TraditionalChineseValue;
		model.EnglishValue=EnglishValue;
		model.JapaneseValue=JapaneseValue;
		model.KoreanValue=KoreanValue;
		model.OtherValue=OtherValue;
		model.Uid=Uid;
		model.UpTime=UpTime;
		model.AddTime=AddTime;
		
		MelnoLia.BLL.dorbefen_TemplateLanguage bll=new MelnoLia.BLL.dorbefen_TemplateLanguage();
		bll.Update(model);
		xytools.web_alert_new_url("修改成功！", "TemLanguageList.aspx");
	}
		
	public void btnCancle_Click(object sender, System.EventArgs e)
	{
		Response.Redirect("list.aspx");	
	}
}
}
