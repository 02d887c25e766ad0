/*
 * Admin handler for creating a column of one of five types, chosen by hid_cc_type: -1 top-level, 0
 * transitional, 1 final, 2 single page, 3 external link. A postback to ?action=add checks that the
 * fields required for that type are filled, enforces the parent rule for types -1 and 0, and calls
 * AddCustomClass. AddCustomClass maps the form onto a column model, inserts it, then saves the
 * language rows tied to the new id. Any other request loads the AddLanguage control so the form
 * offers per-language column names.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Web.UI;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Web.Manage._control;

namespace MelnoLia.Web.Manage.Col
{
    public class Add_CustomClass1 : MelnoLia.Web.UI.ManagePagebasic
    {
        protected PlaceHolder phLang;
        /// <summary>
        /// Optional fields that AddCustomClass copies into the model only when all of them are
        /// posted. The array is filled at the start of every Page_Load.
        /// </summary>
        public string[] cc_av_form = null;
        protected void Page_Load(object sender, EventArgs e)
        {
            cc_av_form = new string[] { "txt_cc_Domain", "txt_cc_Title", "txt_cc_KeyWords", "txt_cc_Description", "txt_cc_Con", "txt_cc_Pic" };
            // The five type checks below are separate ifs rather than an else chain. A single
            // posted hid_cc_type value can match at most one of them; an unknown value matches
            // none and gives no alert.
            if (xytools.url_existNoData(new string[] { "action" }) && xytools.url_get("action") == "add")
            {
                if (xytools.form_existNoData(new string[] { "hid_cc_type" }) && xytools.form_get("hid_cc_type") == "-1")
                {
                    if (xytools.form_existNoData(new string[] { "hi_p_id", "t_tem_index", "hid_o_table", "txt_cc_Name", "txt_cc_Tax", "txt_cc_Dirname", "txt_cc_HtmlFile", "sel_cc_Display" }))
                    {
                        // A top-level column must be posted with parent id "0". For example,
                        // hid_cc_type "-1" with hi_p_id "7" only shows the alert below and inserts
                        // nothing.
                        if (xytools.form_get("hi_p_id") == "0")
                        {
                            if (AddCustomClass(int.Parse(xytools.form_get("hid_cc_type"))) > 0)
                                xytools.web_alert_new_url("栏目发布成功!", "CustomClass.aspx");
                            else
                                xytools.web_alert("发生错误,请查看系统日志了解详情");
                        }
                        else
                        {
                            xytools.web_alert("顶级栏目不能有上级栏目!");
                        }
                    }
                    else
                    {
                        xytools.web_alert("顶级栏目-表单所需项有空值!");
                    }
                }
                if (xytools.form_existNoData(new string[] { "hid_cc_type" }) && xytools.form_get("hid_cc_type") == "0")
                {
                    if (xytools.form_existNoData(new string[] { "hi_p_id", "hid_o_table", "t_tem_class_list", "t_tem_con", "txt_cc_Name", "txt_cc_Tax", "txt_cc_Dirname", "txt_cc_HtmlFile", "sel_cc_Display" }))
                    {
                        // The opposite rule applies here: a transitional column must name a
                        // parent, so hi_p_id "0" is refused.
                        if (xytools.form_get("hi_p_id") != "0")
                        {
                            if (AddCustomClass(int.Parse(xytools.form_get("hid_cc_type"))) > 0)
                                xytools.web_alert_new_url("栏目发布成功!", "CustomClass.aspx");
                            else
                                xytools.web_alert("发生错误,请查看系统日志了解详情");
                        }
                        else
                        {
                            xytools.web_alert("过渡栏目需要指定所属上级栏目!");
                        }
                    }
                    else
                    {
                        xytools.web_alert("过渡栏目-表单所需项有空值!");
                    }
                }
                // Final, single-page and link columns have no parent check, so hi_p_id "0" is
                // accepted for them.
                if (xytools.form_existNoData(new string[] { "hid_cc_type" }) && xytools.form_get("hid_cc_type") == "1")
                {
                    if (xytools.form_existNoData(new string[] { "hi_p_id", "hid_o_table", "t_tem_list", "t_tem_con", "txt_cc_Name", "txt_cc_Tax", "txt_cc_Dirname", "txt_cc_HtmlFile", "sel_cc_Display" }))
                    {
                        if (AddCustomClass(int.Parse(xytools.form_get("hid_cc_type"))) > 0)
                            xytools.web_alert_new_url("栏目发布成功!", "CustomClass.aspx");
                        else
                            xytools.web_alert("发生错误,请查看系统日志了解详情");
                    }
                    else
                    {
                        xytools.web_alert("最终栏目-表单所需项有空值!");
                    }
                }
                if (xytools.form_existNoData(new string[] { "hid_cc_type" }) && xytools.form_get("hid_cc_type") == "2")
                {
                    // Single-page columns require neither txt_cc_Dirname nor hid_o_table, because
                    // AddCustomClass sets the table name itself.
                    if (xytools.form_existNoData(new string[] { "hi_p_id", "hid_o_table", "t_tem_dy", "txt_cc_Name", "txt_cc_Tax", "txt_cc_HtmlFile", "sel_cc_Display" }))
                    {
                        if (AddCustomClass(int.Parse(xytools.form_get("hid_cc_type"))) > 0)
                            xytools.web_alert_new_url("栏目发布成功!", "CustomClass.aspx");
                        else
                            xytools.web_alert("发生错误,请查看系统日志了解详情");
                    }
                    else
                    {
                        xytools.web_alert("单页栏目-表单所需项有空值!");
                    }
                }
                if (xytools.form_existNoData(new string[] { "hid_cc_type" }) && xytools.form_get("hid_cc_type") == "3")
                {
                    // Link columns require no template, directory or HTML file fields, only
                    // txt_cc_Link, the name, txt_cc_Tax and the display flag.
                    if (xytools.form_existNoData(new string[] { "hi_p_id", "txt_cc_Link", "txt_cc_Name", "txt_cc_Tax", "sel_cc_Display" }))
                    {
                        if (AddCustomClass(int.Parse(xytools.form_get("hid_cc_type"))) > 0)
                            xytools.web_alert_new_url("栏目发布成功!", "CustomClass.aspx");
                        else
                            xytools.web_alert("发生错误,请查看系统日志了解详情");
                    }
                    else
                    {
                        xytools.web_alert("外部链接-表单所需项有空值!");
                    }
                }
                //删除缓存
                MelnoLia.BLL.dorbefen_CustomClass bll = new MelnoLia.BLL.dorbefen_CustomClass();
                // This runs on every action=add request whatever the outcome, including refused
                // input and unmatched types.
                bll.RemoveCacheCustomClass();
            }
            else
            {
                // Outside an add postback, the language control is set up with one field item for
                // cc_Name of dorbefen_CustomClass, initialised, and placed in phLang.
                AddLanguage AddLanguageCtrl = (AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                AddLanguageCtrl.FromTable = "dorbefen_CustomClass";
                AddLanguageCtrl.FromLanguage = 3;
                AddLanguageCtrl.ListFieldItem.Add(new AddLanguage.FieldItem("cc_Name", "栏目名称", "", 1, "width:80%;"));
                AddLanguageCtrl.InitLoad();
                phLang.Controls.Add(AddLanguageCtrl);
            }
        }

        /// <summary>
        /// 新增栏目
        /// </summary>
        /// <param name="cc_type"></param>
        /// <returns></returns>
        protected int AddCustomClass(int cc_type)
        {
            // Flag stays 0 unless the insert returns a value. Page_Load treats any result above 0
            // as success.
            int Flag = 0;
            //BLL
            MelnoLia.BLL.dorbefen_CustomClass bll = new MelnoLia.BLL.dorbefen_CustomClass();
            //MODEL
            MelnoLia.Model.dorbefen_CustomClass mod = new MelnoLia.Model.dorbefen_CustomClass();
            // The six optional fields are copied only as a group; if form_exist rejects the list,
            // all of them keep the model's defaults.
            if (xytools.form_exist(cc_av_form))
            {
                mod.cc_Domain = xytools.form_get("txt_cc_Domain");
                mod.cc_Title = xytools.form_get("txt_cc_Title");
                mod.cc_KeyWords = xytools.form_get("txt_cc_KeyWords");
                mod.cc_Description = xytools.form_get("txt_cc_Description");
                mod.cc_Con = xytools.form_get("txt_cc_Con");
                mod.cc_Pic = xytools.form_get("txt_cc_Pic");
            }
            // Each type takes its template from a different field. Type -1 uses t_tem_index, type
            // 0 uses t_tem_class_list with t_tem_con as the content template, type 1 uses
            // t_tem_list with t_tem_con, and type 2 uses t_tem_dy. Type 3 sets no template and
            // stores the link instead. An unknown type falls to default and inserts a model with
            // only the optional fields set.
            switch (cc_type)
            {
                case -1:
                    mod.cc_Type= -1;
                    mod.cc_P_id =int.Parse(xytools.form_get("hi_p_id"));
                    mod.cc_ConTable = xytools.form_get("hid_o_table");
                    mod.cc_Template=xytools.form_get("t_tem_index");
                    mod.cc_Name = xytools.form_get("txt_cc_Name");
                   
                    mod.cc_Tax = StrToIntSafe(xytools.form_get("txt_cc_Tax"));
                    mod.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    mod.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    mod.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
                case 0:
                    mod.cc_Type = 0;
                    mod.cc_P_id = int.Parse(xytools.form_get("hi_p_id"));
                    mod.cc_ConTable = xytools.form_get("hid_o_table");
                    mod.cc_Template = xytools.form_get("t_tem_class_list");
                    mod.cc_Contemplate = xytools.form_get("t_tem_con");
                    mod.cc_Name = xytools.form_get("txt_cc_Name");

                    mod.cc_Tax = StrToIntSafe(xytools.form_get("txt_cc_Tax"));
                    mod.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    mod.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    mod.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
                case 1:
                    mod.cc_Type = 1;
                    mod.cc_P_id = int.Parse(xytools.form_get("hi_p_id"));
                    mod.cc_ConTable = xytools.form_get("hid_o_table");
                    mod.cc_Template = xytools.form_get("t_tem_list");
                    mod.cc_Contemplate = xytools.form_get("t_tem_con");
                    mod.cc_Name = xytools.form_get("txt_cc_Name");

                    mod.cc_Tax = StrToIntSafe(xytools.form_get("txt_cc_Tax"));
                    mod.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    mod.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    mod.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
                case 2:
                    mod.cc_Type = 2;
                    mod.cc_P_id = int.Parse(xytools.form_get("hi_p_id"));
                    mod.cc_Template = xytools.form_get("t_tem_dy");
                    mod.cc_Name = xytools.form_get("txt_cc_Name");

                    mod.cc_Tax = StrToIntSafe(xytools.form_get("txt_cc_Tax"));
                    mod.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    mod.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    mod.cc_Display = xytools.form_get("sel_cc_Display");
                    // Single-page columns always point to the dorbefen_SinglePage table rather
                    // than a posted hid_o_table value.
                    mod.cc_ConTable = "dorbefen_SinglePage";
                    break;
                case 3:
                    mod.cc_Type = 3;
                    mod.cc_P_id = int.Parse(xytools.form_get("hi_p_id"));
                    mod.cc_Link = xytools.form_get("txt_cc_Link");
                    mod.cc_Name = xytools.form_get("txt_cc_Name");

                    mod.cc_Tax = StrToIntSafe(xytools.form_get("txt_cc_Tax"));
                    mod.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
                default:
                    break;
            }
            try
            {
                // The value returned by Add is used as the new column id. It is passed to
                // AddLanguage as FiledId, so the language rows posted with the form are saved
                // against this column.
                Flag=bll.Add(mod);

                //插入语言关系表

                AddLanguage Lang = new AddLanguage() { FiledId = Flag.ToString() };
                Lang.PostActionSave();
                return Flag;
            }
            catch
            {
                // Any exception from the insert or from the language save is swallowed and
                // reported as 0. Page_Load turns that into the alert that points to the system
                // log.
                return 0;
            }
        }
    }
}
