/*
 * Creates a column record from a posted form whenever the query string carries action=add; there
 * is no postback check. The hidden hid_cc_type value selects one of five kinds (-1, 0, 1, 2 or 3),
 * and each kind has its own list of required fields. For -1, 0 and 1 there is also a rule on the
 * parent ID in hi_p_id. When the checks pass, AddCustomClass copies that kind's fields into a
 * model and saves it through the business layer, and a positive result shows a success alert that
 * redirects to CustomClass.aspx. The cached column list is cleared after every add request,
 * whatever the outcome.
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
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.Col
{
    public class Add_CustomClass1 : MelnoLia.Web.UI.ManagePagebasic
    {
        /// <summary>
        /// Names of the optional SEO and description fields; Page_Load sets this on every request
        /// before AddCustomClass reads it.
        /// </summary>
        public string[] cc_av_form = null;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            string[] url_query_action = { "action" };
            string[] form_cc_type = { "hid_cc_type" };
            // Required fields per kind: form_must_1 is for -1 and includes the index template;
            // form_must_2 is for 0, with class-list and content templates; form_must_3 is for 1,
            // with list and content templates; form_must_4 is for 2, with one template and no
            // directory name; form_must_5 is for 3, with a link and no table or template.
            string[] form_must_1 = { "hi_p_id", "t_tem_index", "hid_o_table", "txt_cc_Name", "txt_cc_Tax", "txt_cc_Dirname", "txt_cc_HtmlFile", "sel_cc_Display" };
            string[] form_must_2 = { "hi_p_id", "hid_o_table", "t_tem_class_list", "t_tem_con", "txt_cc_Name", "txt_cc_Tax", "txt_cc_Dirname", "txt_cc_HtmlFile", "sel_cc_Display" };
            string[] form_must_3 = { "hi_p_id", "hid_o_table", "t_tem_list", "t_tem_con", "txt_cc_Name", "txt_cc_Tax", "txt_cc_Dirname", "txt_cc_HtmlFile", "sel_cc_Display" };
            string[] form_must_4 = { "hi_p_id", "hid_o_table", "t_tem_dy", "txt_cc_Name", "txt_cc_Tax", "txt_cc_HtmlFile", "sel_cc_Display" };
            string[] form_must_5 = { "hi_p_id", "txt_cc_Link", "txt_cc_Name", "txt_cc_Tax", "sel_cc_Display" };

            string[] form_adv = { "txt_cc_Domain", "txt_cc_Title", "txt_cc_KeyWords", "txt_cc_Description", "txt_cc_Con", "txt_cc_Pic" };

            cc_av_form = form_adv;

            if (xytools.url_existNoData(url_query_action) && xytools.url_get("action") == "add")//出发添加
            {
                // Each kind is tested in its own if, not else-if; since hid_cc_type holds one
                // value, at most one branch runs, and any other value runs none and shows no
                // message.
                if (xytools.form_existNoData(form_cc_type) && xytools.form_get("hid_cc_type") == "-1") //栏目类型 -1 生成顶级栏目
                {
                    if (xytools.form_existNoData(form_must_1))//输入值检验
                    {
                        // Kind -1 is top-level, so its parent ID must be exactly "0"; for example,
                        // hi_p_id=4 is rejected with an alert before anything is saved.
                        if (xytools.form_get("hi_p_id") == "0")//顶级栏目不能有上级栏目
                        {
                            // int.Parse of hid_cc_type cannot fail here because the branch has
                            // already matched "-1"; the same holds in the later branches for their
                            // values.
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

                if (xytools.form_existNoData(form_cc_type) && xytools.form_get("hid_cc_type") == "0") //栏目类型 0 生成过渡栏目
                {
                    if (xytools.form_existNoData(form_must_2))//输入值检验
                    {
                        // Kind 0 sits between levels and must name a parent, so a parent ID of "0"
                        // is rejected.
                        if (xytools.form_get("hi_p_id") != "0") //注入过渡栏目类型不能是顶级栏目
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
                if (xytools.form_existNoData(form_cc_type) && xytools.form_get("hid_cc_type") == "1") //栏目类型 1 生成终栏目
                {
                    if (xytools.form_existNoData(form_must_3))//输入值检验
                    {
                        // Kind 1 needs a parent too; the test is the same as for kind 0, but its
                        // required list asks for t_tem_list instead of t_tem_class_list.
                        if (xytools.form_get("hi_p_id") != "0") //最终栏目需要指定上级栏目
                        {
                            if (AddCustomClass(int.Parse(xytools.form_get("hid_cc_type"))) > 0)
                                xytools.web_alert_new_url("栏目发布成功!", "CustomClass.aspx");
                            else
                                xytools.web_alert("发生错误,请查看系统日志了解详情");
                        }
                        else
                        {
                            xytools.web_alert("最终栏目需要指定所属上级栏目!");
                        }
                    }
                    else
                    {
                        xytools.web_alert("最终栏目-表单所需项有空值!");
                    }
                }
                if (xytools.form_existNoData(form_cc_type) && xytools.form_get("hid_cc_type") == "2") //栏目类型 2 单页栏目
                {
                    // Kinds 2 and 3 have no parent rule, so hi_p_id=0 is accepted for them.
                    if (xytools.form_existNoData(form_must_4))//输入值检验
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
                if (xytools.form_existNoData(form_cc_type) && xytools.form_get("hid_cc_type") == "3") //栏目类型 3 外部链接
                {
                    if (xytools.form_existNoData(form_must_5))//输入值检验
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
                MelnoLia.BLL.dorbefen_CustomClass bll = new MelnoLia.BLL.dorbefen_CustomClass();
                // Runs after every add request, including failed checks and unknown kinds, so the
                // column cache is dropped each time.
                bll.RemoveCacheCustomClass();//移除栏目缓存
            }
        }
        /// <summary>
        /// 添加栏目发生
        /// </summary>
        /// <param name="cc_type">栏目类型</param>
        /// <returns>int 0 失败  >0 添加成功</returns>
        protected int AddCustomClass(int cc_type)
        {
            // Builds one model, fills it according to cc_type and returns the result of bll.Add,
            // or 0 if Add throws; any field a kind does not set keeps the model's default.
            MelnoLia.BLL.dorbefen_CustomClass bll = new MelnoLia.BLL.dorbefen_CustomClass();
            MelnoLia.Model.dorbefen_CustomClass mcc = new MelnoLia.Model.dorbefen_CustomClass();
            // The optional fields are copied only when form_exist accepts all six names in
            // cc_av_form; otherwise none of them are set.
            if (xytools.form_exist(cc_av_form))
            {
                mcc.cc_Domain = xytools.form_get("txt_cc_Domain");
                mcc.cc_Title = xytools.form_get("txt_cc_Title");
                mcc.cc_KeyWords = xytools.form_get("txt_cc_KeyWords");
                mcc.cc_Description = xytools.form_get("txt_cc_Description");
                mcc.cc_Con = xytools.form_get("txt_cc_Con");
                mcc.cc_Pic = xytools.form_get("txt_cc_Pic");
            }

            // An unlisted cc_type leaves only the optional fields set, but Page_Load only ever
            // passes -1 to 3.
            switch (cc_type)
            {
                case -1:
                    mcc.cc_Type = -1;
                    // Int32.Parse runs outside the try block, so a non-numeric hi_p_id throws out
                    // of this method instead of returning 0; the sort order goes through
                    // StrToIntSafe instead.
                    mcc.cc_P_id = Int32.Parse(xytools.form_get("hi_p_id"));
                    mcc.cc_ConTable = xytools.form_get("hid_o_table");
                    // Kind -1 stores the index template as cc_Template and sets no content
                    // template.
                    mcc.cc_Template = xytools.form_get("t_tem_index");
                    mcc.cc_Name = xytools.form_get("txt_cc_Name");
                    mcc.cc_Tax = ManagePagebasic.StrToIntSafe(xytools.form_get("txt_cc_Tax"));
                    mcc.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    mcc.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    mcc.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
                case 0:
                    mcc.cc_Type = 0;
                    mcc.cc_P_id = Int32.Parse(xytools.form_get("hi_p_id"));
                    mcc.cc_ConTable = xytools.form_get("hid_o_table");
                    // Kind 0 keeps its class-list template in cc_Template and its content template
                    // in cc_Contemplate.
                    mcc.cc_Template = xytools.form_get("t_tem_class_list");
                    mcc.cc_Contemplate = xytools.form_get("t_tem_con");
                    mcc.cc_Name = xytools.form_get("txt_cc_Name");
                    mcc.cc_Tax = ManagePagebasic.StrToIntSafe(xytools.form_get("txt_cc_Tax"));
                    mcc.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    mcc.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    mcc.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
                case 1:
                    mcc.cc_Type = 1;
                    mcc.cc_P_id = Int32.Parse(xytools.form_get("hi_p_id"));
                    mcc.cc_ConTable = xytools.form_get("hid_o_table");
                    // Kind 1 uses the same two slots, with the list template as cc_Template.
                    mcc.cc_Template = xytools.form_get("t_tem_list");
                    mcc.cc_Contemplate = xytools.form_get("t_tem_con");
                    mcc.cc_Name = xytools.form_get("txt_cc_Name");
                    mcc.cc_Tax = ManagePagebasic.StrToIntSafe(xytools.form_get("txt_cc_Tax"));
                    mcc.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    mcc.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    mcc.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
                case 2:
                    mcc.cc_Type = 2;
                    mcc.cc_P_id = Int32.Parse(xytools.form_get("hi_p_id"));
                    // Kind 2 stores its single template, taken from t_tem_dy.
                    mcc.cc_Template = xytools.form_get("t_tem_dy");
                    mcc.cc_Name = xytools.form_get("txt_cc_Name");
                    mcc.cc_Tax = ManagePagebasic.StrToIntSafe(xytools.form_get("txt_cc_Tax"));
                    mcc.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    mcc.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    mcc.cc_Display = xytools.form_get("sel_cc_Display");
                    // Single pages always store their content in the fixed table dorbefen_SinglePage,
                    // whatever hid_o_table is posted.
                    mcc.cc_ConTable = "dorbefen_SinglePage";
                    break;
                case 3:
                    // Kind 3 is only a link: no table, template, directory or HTML file is set.
                    mcc.cc_Type = 3;
                    mcc.cc_P_id = Int32.Parse(xytools.form_get("hi_p_id"));
                    mcc.cc_Link = xytools.form_get("txt_cc_Link");
                    mcc.cc_Name = xytools.form_get("txt_cc_Name");
                    mcc.cc_Tax = ManagePagebasic.StrToIntSafe(xytools.form_get("txt_cc_Tax"));
                    mcc.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
            }
            try
            {
                // Page_Load counts a positive return as success; an exception from Add becomes 0,
                // which shows the generic error alert.
                return bll.Add(mcc);
            }
            catch
            {
                return 0;
            }
        }
    }
}
