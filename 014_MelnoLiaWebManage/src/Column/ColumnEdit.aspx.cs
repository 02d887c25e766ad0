/*
 * Deletes, saves or displays one column record, all during a non-postback request. Page_Load picks
 * a branch from the query string. Deletion goes through DelCustomClass. Saving goes through
 * EditCustomClass, which overwrites the stored model with posted form values. Display goes through
 * InitLoad, which copies the stored record into the E_ fields read by the markup and adds a
 * language control for the column name. After a delete or save, cached column tables are cleared
 * and the user is alerted and sent to ColumnList.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using MelnoLia.Basic;

namespace MelnoLia.Web.Manage.Column
{
    public partial class ColumnEdit : Web.UI.ManageBasicPage
    {


        /// <summary>
        /// The model field is assigned by whichever branch runs before that branch uses it.
        /// </summary>
        Basic.BLL.dorbefen_CustomClass bllCustomClass;
        Data.Model.dorbefen_CustomClass m_cc;

        /// <summary>
        /// Display values for the markup. Only InitLoad fills them, so they stay null on delete and
        /// save requests.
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
        protected string E_cc_Inputtemplate;
        /// <summary>
        /// The template GUIDs are kept next to the paths resolved from them.
        /// </summary>
        public string E_cc_Template_guid;
        public string E_cc_Contemplate_guid;
        public string E_cc_Inputtemplate_guid;
        protected string E_cc_Type;
        protected string E_cc_Domain;
        protected string E_cc_Title;
        protected string E_cc_KeyWords;
        protected string E_cc_Description;
        protected string E_cc_Con;
        protected string E_cc_Pic;
        protected string E_cc_AddTime;
        protected string E_tem_Type;
        public string DataTid = "0";//数据模板ID,跟数据表相关性模板(关联文章/单页/自定义表/)
        /// <summary>
        /// Placeholder that receives the language control built in InitLoad.
        /// </summary>
        protected PlaceHolder phLang;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The save branch also sits inside this check, so posted form values are only
            // processed when ASP.NET does not treat the request as a postback.
            if (!IsPostBack)
            {
                string[] aryAction = new string[] { "action" };
                string[] aryCid = new string[] { "cid" };
                //删除后跳转
                if (xytools.url_existNoData(aryAction) && xytools.url_get("action") == "del" && xytools.url_existNoData(aryCid))
                {
                    // A cid that converts to 0 is ignored; any other value is parsed again with
                    // int.Parse.
                    if (SafeConvert.ToInt(xytools.url_get("cid")) != 0)
                    {
                        if (DelCustomClass(int.Parse(xytools.url_get("cid"))) == 1)
                        {
                            bllCustomClass = new Basic.BLL.dorbefen_CustomClass();
                            // Only the current-column cache is cleared before the redirect.
                            ColumnServer.RemoveCurrentCacheCustomClass();
                            xytools.web_alert_new_url("已删除栏目!", "ColumnList.aspx");
                        }
                    }
                }

                //修改操作
                if (xytools.url_existNoData(aryAction) && xytools.url_get("action") == "edit" && !xytools.url_existNoData(aryCid))
                {
                    // EditCustomClass returns 1 once the database update has gone through. Only
                    // then are both cached column tables cleared.
                    if (EditCustomClass() > 0)
                    {
                        ColumnServer.RemoveCacheCustomClass();
                        ColumnServer.RemoveCurrentCacheCustomClass();
                        xytools.web_alert_new_url("已更新!", "ColumnList.aspx");
                    }
                    else
                    {
                        xytools.web_alert("更新失败!");
                    }
                }



                //初始数据
                if (!xytools.url_exist(aryAction) && xytools.url_existNoData(aryCid))
                {
                    InitLoad();
                }
            }

        }

        /// <summary>
        /// 修改内容
        /// </summary>
        /// <returns></returns>
        protected int EditCustomClass()
        {
            // Returns 1 after a successful Update and 0 if anything before it throws; every
            // exception is logged.
            int sucess = 0;
            try
            {


                m_cc = new Data.Model.dorbefen_CustomClass();
                m_cc.cc_ID = int.Parse(xytools.form_get("hid_ccid"));
                // Loading the stored record first means columns not assigned below, such as
                // cc_AddTime, keep their saved values.
                m_cc = new Basic.BLL.dorbefen_CustomClass().GetModel(m_cc.cc_ID);
                
                m_cc.cc_Name = xytools.form_get("txt_cc_Name");
                // int.Parse here and for Tax and Type throws on empty or non-numeric input. The
                // catch then logs the error and 0 is returned, with nothing saved.
                m_cc.cc_P_id = int.Parse(xytools.form_get("hid_pid"));
                m_cc.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                m_cc.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                m_cc.cc_Link = xytools.form_get("txt_cc_Link");
                m_cc.cc_Tax = int.Parse(xytools.form_get("txt_cc_Tax"));
                m_cc.cc_Display = xytools.form_get("txt_cc_Display");

                // The data template id is converted with SafeConvert.ToInt, not int.Parse.
                m_cc.cc_DataTid = SafeConvert.ToInt(xytools.form_get("sel_temc_extf_id"));
 
                m_cc.cc_ConTable = xytools.form_get("txt_cc_ConTable");
                m_cc.cc_TemplateGuid = xytools.form_get("hid_txt_cc_Template");
                m_cc.cc_ContemplateGuid = xytools.form_get("hid_txt_cc_Contemplate");
                m_cc.cc_InputTemplateGuid = xytools.form_get("hid_txt_cc_Inputtemplate");
                m_cc.cc_Type = int.Parse(xytools.form_get("txt_cc_Type"));
                m_cc.cc_Domain = xytools.form_get("txt_cc_Domain");
                m_cc.cc_Title = xytools.form_get("txt_cc_Title");
                m_cc.cc_KeyWords = xytools.form_get("txt_cc_KeyWords");
                m_cc.cc_Description = xytools.form_get("txt_cc_Description");
                m_cc.cc_Con = xytools.form_get("txt_cc_Con");
                m_cc.cc_Pic = xytools.form_get("txt_cc_Pic");
                m_cc.cc_UpTime = DateTime.Now;

                bllCustomClass = new Basic.BLL.dorbefen_CustomClass();
                bllCustomClass.Update(m_cc);

                // Success is set right after Update, so failures in the language save or XML
                // refresh below are logged but 1 is still returned.
                sucess = 1;

                // A new AddLanguage instance keyed by the saved column id runs the language save
                // step for this record.
                Manage._control.AddLanguage dctl = new Manage._control.AddLanguage();
                dctl.FiledId = m_cc.cc_ID.ToString();
                dctl.PostActionSave();


                TemplateServer.UpColumnXMlData();

            }
            catch (Exception ee)
            {
                EasyLog.WriteLog(ee);
            }

            return sucess;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        protected void InitLoad()
        {
            // StringToInt falls back to 0, so a missing or invalid cid loads nothing and leaves
            // the E_ fields null.
            if (xytools.StringToInt(xytools.url_get("cid"), 0) != 0)//存在id参数
            {
                int cc_ID = int.Parse(xytools.url_get("cid").ToString());//栏目id
                bllCustomClass = new Basic.BLL.dorbefen_CustomClass();
                m_cc = bllCustomClass.GetModel(cc_ID);
                E_cc_Name = m_cc.cc_Name;
                E_cc_P_id = m_cc.cc_P_id.ToString();
                E_cc_Dirname = m_cc.cc_Dirname;
                E_cc_HtmlFile = m_cc.cc_HtmlFile;
                E_cc_Link = m_cc.cc_Link;
                E_cc_Tax = m_cc.cc_Tax.ToString();
                E_cc_Display = m_cc.cc_Display;
                E_cc_ConTable = m_cc.cc_ConTable;
                // Template paths are resolved from the stored GUIDs for display; the raw GUIDs are
                // also kept in the *_guid fields.
                E_cc_Template = TemplateServer.GetTemPathByGuid(m_cc.cc_TemplateGuid);
                E_cc_Contemplate = TemplateServer.GetTemPathByGuid(m_cc.cc_ContemplateGuid);
                E_cc_Inputtemplate = TemplateServer.GetTemPathByGuid(m_cc.cc_InputTemplateGuid);
                E_cc_Template_guid = m_cc.cc_TemplateGuid;
                E_cc_Contemplate_guid = m_cc.cc_ContemplateGuid;
                E_cc_Inputtemplate_guid = m_cc.cc_InputTemplateGuid;
                E_cc_Type = m_cc.cc_Type.ToString();
                E_cc_Domain = m_cc.cc_Domain;
                E_cc_Title = m_cc.cc_Title;
                E_cc_KeyWords = m_cc.cc_KeyWords;
                E_cc_Description = m_cc.cc_Description;
                E_cc_Con = m_cc.cc_Con;
                E_cc_Pic = m_cc.cc_Pic;
                E_cc_AddTime = m_cc.cc_AddTime.ToString();
                E_cc_ID = m_cc.cc_ID.ToString();
                DataTid = m_cc.cc_DataTid.ToString();

                // Only types -1, 0, 1 and 2 set E_tem_Type; any other type leaves it null.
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
                        E_tem_Type = "2";
                        break;
                }

                // The control is loaded from its .ascx file so its markup is created with it. It
                // is then given the source table and language code 3.
                Manage._control.AddLanguage dctl = (Manage._control.AddLanguage)this.LoadControl("~/Manage/_control/AddLanguage.ascx");
                dctl.FromTable = "dorbefen_CustomClass";
                dctl.FromLanguage = 3;
                Basic.BLL.dorbefen_Language bll = new Basic.BLL.dorbefen_Language();
                System.Data.DataTable dt = LanguageServer.GetLanguageData("dorbefen_CustomClass", m_cc.cc_ID.ToString(), "3");
                // Adds one editable field for the column name, prefilled with the value found for
                // cc_Name in the language data.
                dctl.ListFieldItem.Add(new Manage._control.AddLanguage.FieldItem("cc_Name", "栏目名称", Basic.LanguageServer.GetFieldValueByData(dt, "cc_Name"),1, "width:80%;"));
                dctl.InitLoad();
                phLang.Controls.Add(dctl);
            }
        }

        /// <summary>
        /// 删除栏目
        /// </summary>
        /// <param name="cid">栏目Id</param>
        /// <returns></returns>
        protected int DelCustomClass(int cid)
        {
            // Returns 1 when Delete completes and 0 when it throws. The exception is swallowed
            // without logging.
            int success = 0;
            bllCustomClass = new Basic.BLL.dorbefen_CustomClass();
            try
            {
                bllCustomClass.Delete(cid);
                success = 1;
            }
            catch
            {
            }
            return success;
        }

    }
}
