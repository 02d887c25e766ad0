/*
 * Admin page for one custom class record, driven by the query string inside the first-request
 * branch rather than by ASP.NET postbacks. An "action" of "del" deletes the record named by cid.
 * "edit" builds a model from the posted form, updates it and saves language rows through
 * AddLanguage. A request without action loads the record into the E_ strings for the markup and
 * adds an English name editor to phLang. After a successful delete or update, the class cache is
 * removed and the browser is sent back to CustomClass.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.BLL;
using Utils = MelnoLia.Utility.xytools;
using RPage = MelnoLia.Web.UI.ManagePagebasic;

namespace MelnoLia.Web.Manage.Col
{
    public partial class Edit_CustomClass : RPage
    {
        private dorbefen_CustomClass bllCustomClass;
        private MelnoLia.Model.dorbefen_CustomClass m_cc;
        /// <summary>
        /// String copies of the loaded record for the page markup; only InitLoad fills them, so
        /// they stay null on the delete and edit paths.
        /// </summary>
        protected string E_cc_ID;
        protected string E_cc_Name;
        protected string E_cc_P_id;
        protected string E_cc_Dirname;
        protected string E_cc_HtmlFile;
        protected string E_cc_Link;
        protected string E_cc_Tax;
        protected string E_cc_Display;
        protected string E_cc_ConTable;
        protected string E_cc_Template;
        protected string E_cc_Contemplate;
        protected string E_cc_Type;
        protected string E_cc_Domain;
        protected string E_cc_Title;
        protected string E_cc_KeyWords;
        protected string E_cc_Description;
        protected string E_cc_Con;
        protected string E_cc_Pic;
        protected string E_cc_AddTime;
        /// <summary>
        /// Template type derived from cc_Type in InitLoad.
        /// </summary>
        protected string E_tem_Type;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] postaction = new string[] { "action" };
                string[] cid = new string[] { "cid" };
                if (Utils.url_existNoData(postaction) && Utils.url_get("action") == "del" && Utils.url_existNoData(cid))
                {
                    // StrToIntSafe turns a non-numeric cid into 0, which skips the delete; only a
                    // non-zero value is parsed again and passed on.
                    int iType = StrToIntSafe(Utils.url_get("cid"));
                    if (iType != 0)
                    {
                        // DelCustomClass returns 1 only when Delete did not throw; on failure no
                        // message is shown.
                        if (DelCustomClass(int.Parse(Utils.url_get("cid"))) == 1)
                        {
                            this.bllCustomClass = new dorbefen_CustomClass();
                            // Cleared after the change so later cached reads of the class list see
                            // the deletion.
                            this.bllCustomClass.RemoveCacheCustomClass();
                            Utils.web_alert_new_url("已删除栏目!", "CustomClass.aspx");
                        }
                    }
                }

                if (Utils.url_existNoData(postaction) && Utils.url_get("action") == "edit" && !Utils.url_existNoData(cid))
                {
                    // Any parse error in the form leaves the result at 0 and shows the failure
                    // alert.
                    if (EditCustomClass() > 0)
                    {
                        this.bllCustomClass = new dorbefen_CustomClass();
                        this.bllCustomClass.RemoveCacheCustomClass();
                        Utils.web_alert_new_url("已更新!", "CustomClass.aspx");
                    }
                    else
                    {
                        Utils.web_alert("更新失败!");
                    }
                }

                if (!Utils.url_exist(postaction) && Utils.url_existNoData(cid))
                {
                    this.InitLoad();
                }
            }
        }

        /// <summary>
        /// Returns 1 once Update succeeds. hid_ccid, hid_pid, txt_cc_Tax and txt_cc_Type must parse
        /// as integers and txt_cc_AddTime as a date, or the swallowed exception returns 0 before
        /// any write.
        /// </summary>
        protected int EditCustomClass()
        {
            int EditCC = 0;
            try
            {
                this.m_cc = new MelnoLia.Model.dorbefen_CustomClass();
                this.m_cc.cc_ID = int.Parse(Utils.form_get("hid_ccid"));
                this.m_cc.cc_Name = Utils.form_get("txt_cc_Name");
                this.m_cc.cc_P_id = int.Parse(Utils.form_get("hid_pid"));
                this.m_cc.cc_Dirname = Utils.form_get("txt_cc_Dirname");
                this.m_cc.cc_HtmlFile = Utils.form_get("txt_cc_HtmlFile");
                this.m_cc.cc_Link = Utils.form_get("txt_cc_Link");
                this.m_cc.cc_Tax = int.Parse(Utils.form_get("txt_cc_Tax"));
                this.m_cc.cc_Display = Utils.form_get("txt_cc_Display");
                this.m_cc.cc_ConTable = Utils.form_get("txt_cc_ConTable");
                this.m_cc.cc_Template = Utils.form_get("txt_cc_Template");
                this.m_cc.cc_Contemplate = Utils.form_get("txt_cc_Contemplate");
                this.m_cc.cc_Type = int.Parse(Utils.form_get("txt_cc_Type"));
                this.m_cc.cc_Domain = Utils.form_get("txt_cc_Domain");
                this.m_cc.cc_Title = Utils.form_get("txt_cc_Title");
                this.m_cc.cc_KeyWords = Utils.form_get("txt_cc_KeyWords");
                this.m_cc.cc_Description = Utils.form_get("txt_cc_Description");
                this.m_cc.cc_Con = Utils.form_get("txt_cc_Con");
                this.m_cc.cc_Pic = Utils.form_get("cc_Pic");
                this.m_cc.cc_AddTime = DateTime.Parse(Utils.form_get("txt_cc_AddTime"));
                this.bllCustomClass = new dorbefen_CustomClass();
                this.bllCustomClass.Update(this.m_cc);
                // Set before the language save, so a failure there still reports the record as
                // updated.
                EditCC = 1;

                // Created with new instead of LoadControl; PostActionSave only needs FiledId
                // because it takes the table and language from the posted form, and its result is
                // ignored.
                Manage._control.AddLanguage ac = new Manage._control.AddLanguage() { FiledId = m_cc.cc_ID.ToString() };
                ac.PostActionSave();
            }
            catch { }
            return EditCC;
        }

        protected void InitLoad()
        {
            // A cid of 0 or non-numeric loads nothing and leaves every E_ field null.
            if ((Utils.StringToInt(Utils.url_get("cid"), 0) != 0))
            {
                int cid = int.Parse(Utils.url_get("cid").ToString());
                this.bllCustomClass = new dorbefen_CustomClass();
                this.m_cc = this.bllCustomClass.GetModel(cid);


                this.E_cc_Name = this.m_cc.cc_Name;
                this.E_cc_P_id = this.m_cc.cc_P_id.ToString();
                this.E_cc_Dirname = this.m_cc.cc_Dirname;
                this.E_cc_HtmlFile = this.m_cc.cc_HtmlFile;
                this.E_cc_Link = this.m_cc.cc_Link;
                this.E_cc_Tax = this.m_cc.cc_Tax.ToString();
                this.E_cc_Display = this.m_cc.cc_Display;
                this.E_cc_ConTable = this.m_cc.cc_ConTable;
                this.E_cc_Template = this.m_cc.cc_Template;
                this.E_cc_Contemplate = this.m_cc.cc_Contemplate;
                this.E_cc_Type = this.m_cc.cc_Type.ToString();
                this.E_cc_Domain = this.m_cc.cc_Domain;
                this.E_cc_Title = this.m_cc.cc_Title;
                this.E_cc_KeyWords = this.m_cc.cc_KeyWords;
                this.E_cc_Description = this.m_cc.cc_Description;
                this.E_cc_Con = this.m_cc.cc_Con;
                this.E_cc_Pic = this.m_cc.cc_Pic;
                this.E_cc_AddTime = this.m_cc.cc_AddTime.ToString();
                this.E_cc_ID = this.m_cc.cc_ID.ToString();

                // Types -1, 0 and 1 map to themselves, 2 maps to "-2", and any other value leaves
                // E_tem_Type null; for example, cc_Type 2 gives "-2".
                switch (E_cc_Type)
                {
                    case "-1":
                        E_tem_Type = "-1";
                        break;
                    case "0":
                        E_tem_Type = "0";
                        break;
                    case "1":
                        E_tem_Type = "1";
                        break;
                    case "2":
                        E_tem_Type = "-2";
                        break;
                }

                // Loaded through LoadControl so the control's markup is attached, then fixed to
                // language 3.
                Manage._control.AddLanguage alang_show = (Manage._control.AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                alang_show.FromTable = "dorbefen_CustomClass";
                alang_show.FromLanguage = 3;
                dorbefen_Language bll_language = new dorbefen_Language();

                // Fetches the record's saved language-3 values so the name field shows the stored
                // translation as its default.
                DataTable dtlang = dorbefen_Language.GetLanguageData("dorbefen_CustomClass", this.m_cc.cc_ID.ToString(), "3");
                // Only cc_Name is offered, as a single-line text input at 80% width.
                alang_show.ListFieldItem.Add(new Manage._control.AddLanguage.FieldItem("cc_Name", "栏目名称", dorbefen_Language.GetFieldValueByData(dtlang, "cc_Name"), 1, "width:80%;"));
                alang_show.InitLoad();
                // Added after InitLoad so sbItem already holds the rendered row.
                phLang.Controls.Add(alang_show);
            }

        }


        /// <summary>
        /// 删除栏目
        /// </summary>
        protected int DelCustomClass(int cid)
        {
            // 1 means Delete completed without an exception, 0 means it threw.
            int Del = 0;
            this.bllCustomClass = new dorbefen_CustomClass();
            try
            {
                this.bllCustomClass.Delete(cid);
                Del = 1;
            }
            catch { }
            return Del;
        }

    }
}
