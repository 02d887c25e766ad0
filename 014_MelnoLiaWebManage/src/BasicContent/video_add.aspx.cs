/*
 * Handles a back-office page for adding a video record. A request whose action parameter is "add"
 * reads the posted form into a dorbefen_Video model, saves it through the business layer, and then
 * triggers a page build for the new entry. Any other request prepares the input form: it fills the
 * default time and build pattern and loads a multi-language field control into a placeholder.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.Model;
using MelnoLia.BLL;



namespace MelnoLia.Web.Manage.basiccontent
{
    public class video_add : MelnoLia.Web.UI.ManagePagebasic
    {
        protected PlaceHolder pLanguage;
        protected PlaceHolder pRes;
        /// <summary>
        /// Set only when the form is being prepared; on the add branch both fields stay empty.
        /// </summary>
        public string E_AddTime = string.Empty;
        public string E_BuildPattern = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] _must_o = new string[] { "action" };
            string[] _must_f = new string[] { "hid_ccid", "txt_v_Title", "txt_v_Con" };
            // The add branch runs only when the action parameter is present and equals "add";
            // every other request falls through to form preparation.
            if (xytools.url_existNoData(_must_o) && xytools.url_get("action") == "add")
            {
                // The category id, title and content fields must all be present before any parsing
                // is attempted.
                if (xytools.form_existNoData(_must_f))
                {
                    int _add_ok = Video_add();
                    if (_add_ok > 0)
                    {
                        // A positive value from Video_add is passed on to VideoUp as the record
                        // key; zero or less shows the failure alert instead.
                        MelnoLia.CMS.BuildCenter.VideoUp(_add_ok);
                        xytools.web_alert_new_url("视频已添加成功!", "video.aspx");
                    }
                    else
                    {
                        xytools.web_alert("视频未添加!");
                    }
                }
                else
                {
                    xytools.web_alert("所需项有空值");
                }
            }
            else
            {
                E_AddTime = DateTime.Now.ToString();
                MelnoLia.CMS.Build.BuildInfo _get_buildma=new MelnoLia.CMS.Build.BuildInfo();
                E_BuildPattern = _get_buildma.GetBuildPattern();
                // The field items must be added before InitLoad is called, and the control is
                // placed in pLanguage only after it has been initialised.
                MelnoLia.Web.Manage._control.AddLanguage _addcon = (MelnoLia.Web.Manage._control.AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                _addcon.FromTable = "dorbefen_Video";
                _addcon.FromLanguage = 3;
                _addcon.ListFieldItem.Add(new MelnoLia.Web.Manage._control.AddLanguage.FieldItem("v_Title", "标题", "", 1, "width:80%;"));
                _addcon.ListFieldItem.Add(new MelnoLia.Web.Manage._control.AddLanguage.FieldItem("v_AbCon", "内容摘要", "", 1, "width:80%;"));
                _addcon.ListFieldItem.Add(new MelnoLia.Web.Manage._control.AddLanguage.FieldItem("v_Con", "内容", "", 2, string.Empty));
                _addcon.InitLoad();
                pLanguage.Controls.Add(_addcon);
            }
        }

        protected int Video_add()
        {
            #region
            MelnoLia.BLL.dorbefen_Video bll = new MelnoLia.BLL.dorbefen_Video();
            MelnoLia.Model.dorbefen_Video model = new MelnoLia.Model.dorbefen_Video();
            model.v_AbCon = xytools.form_get("txt_v_AbCon");
            model.v_AbTitle = xytools.form_get("txt_v_AbTitle");
            // Several fields below use Parse without a fallback, so they need well-formed posted
            // values.
            model.v_AddTime = DateTime.Parse(xytools.form_get("txt_v_AddTime"));
            model.v_Ato = "dorbefen_AdminInfo";
            model.v_Attribute = xytools.form_get("ck_v_Attribute");
            model.v_AudiTing = int.Parse(xytools.form_get("ra_v_AudiTing"));
            model.v_Author = xytools.form_get("txt_v_Author");
            model.v_Build = bool.Parse(xytools.form_get("ra_v_Build"));
            model.v_Title = xytools.form_get("txt_v_Title");
            model.v_Con = xytools.form_get("txt_v_Con");
            model.v_Description = xytools.form_get("txt_v_Description");
            model.v_From = xytools.form_get("txt_v_From");
            model.v_HrefUrl = xytools.form_get("v_HrefUrl");
            // The pattern, name and extension fields are joined into a root-relative path: pattern
            // "a", name "b" and extension ".html" give "/a/b.html".
            string v_HtmlFile = string.Format("/{0}/{1}{2}", xytools.form_get("txt_BuildPattern"), xytools.form_get("txt_v_HtmlFile"), xytools.form_get("txt_v_HtmlFile2"));
            model.v_HtmlFile = v_HtmlFile;
            model.v_IsAllowComment = bool.Parse(xytools.form_get("ra_v_IsAllowComment"));
            model.v_IsCreated = bool.Parse("false");
            model.v_KeyWords = xytools.form_get("txt_v_KeyWords");
            model.v_PageWay = bool.Parse(xytools.form_get("ra_v_PageWay"));
            model.v_Pic = xytools.form_get("txt_v_Pic");
            model.v_PlayFile = xytools.form_get("txt_v_PlayFile");
            model.v_PlayTools = int.Parse(xytools.form_get("sel_v_PlayTools"));
            model.v_Tags = xytools.form_get("txt_v_Tags");
            model.v_TitleColor = xytools.form_get("txt_v_TitleColor");
            // The update time is read from the same add-time field, so a new record starts with
            // both times equal.
            model.v_UpDateTime = DateTime.Parse(xytools.form_get("txt_v_AddTime"));
            // When StringToInt gives 0 for the views field, the literal "0" is converted instead
            // of the raw text, so the stored count is 0.
            model.v_Views = Convert.ToInt32((xytools.StringToInt(xytools.form_get("txt_v_Views"), 0) != 0 ? xytools.form_get("txt_v_Views") : "0"));
            model.CustomClassId = int.Parse(xytools.form_get("hid_ccid"));
            // If no admin id is in the session, the owner id falls back to 1.
            if (this.Session["adm_id"] != null)
            {
                model.v_Uid = int.Parse(this.Session["adm_id"].ToString());
            }
            else
            {
                model.v_Uid = 1;
            }
            return bll.Add(model);
            #endregion
        }
    }
}
