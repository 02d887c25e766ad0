/*
 * Creates a site column from a posted admin form. Page_Load either shows the blank form with a
 * multi-language editor, or, when the query has action=add, checks the posted fields for the
 * chosen column type and calls AddCustomClass. AddCustomClass copies the shared and type-specific
 * form values into a dorbefen_CustomClass model and rejects a directory/file path that resolves
 * outside the site root. It then inserts the row, saves language entries under the new id, clears
 * the column caches and rewrites the column XML data. The result reaches the browser as an alert,
 * which redirects to ColumnList.aspx on success.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Action;
using MelnoLia.Basic.BLL;
using MelnoLia.Basic;
using MelnoLia.Config;
using MelnoLia.Parse;
using static MelnoLia.Parse.BodyInfo;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Web.Manage._control;


namespace MelnoLia.Web.Manage.Column
{
    public partial class ColumnCreate : Web.UI.ManageBasicPage
    {
        /// <summary>
        /// Holds the system-level form keys set in Page_Load; this class checks none of them and
        /// only exposes the list.
        /// </summary>
        public string[] cc_av_form=null;
        /// <summary>
        /// Every request passes through here: a request with action=add runs the type checks below,
        /// and any other request only builds the empty form with its language editor.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
           
           


            // Only the presence and value of action are read from the query string; every other
            // value below comes from the posted form.
            string[] url_keys = { "action" }; //URl必须键
            /*表单必须键-模块必须*/
            string[] form_keys_n = { "hid_cc_type" }; //请选择栏目类型-必须验证段
            // Required fields differ by type: top-level needs t_tem_index, intermediate needs a
            // class-list and content template, final needs a list and content template, single
            // page needs t_tem_dy, and an external link needs txt_cc_Link with no table, directory
            // or file.
            string[] form_keys_f = { "hi_p_id", "t_tem_index", "hid_o_table", "txt_cc_Name", "txt_cc_Tax", "txt_cc_Dirname","txt_cc_HtmlFile","sel_cc_Display"};     //顶级栏目名-表单所需项
            string[] form_keys_c = { "hi_p_id","hid_o_table","t_tem_class_list","t_tem_con","txt_cc_Name","txt_cc_Tax","txt_cc_Dirname","txt_cc_HtmlFile","sel_cc_Display"};     //过渡栏目名-表单所需项
            string[] form_keys_l = { "hi_p_id", "hid_o_table", "t_tem_list", "t_tem_con", "txt_cc_Name", "txt_cc_Tax", "txt_cc_Dirname", "txt_cc_HtmlFile", "sel_cc_Display" };//最终栏目名-表单所需项
            string[] form_keys_d = { "hi_p_id", "hid_o_table", "t_tem_dy", "txt_cc_Name", "txt_cc_Tax", "txt_cc_HtmlFile", "sel_cc_Display" };//单页栏目名-表单所需项
            string[] form_keys_v = { "hi_p_id", "txt_cc_Link", "txt_cc_Name", "txt_cc_Tax", "sel_cc_Display" };//外部链接-表单所需项
            /*表单必须键-系统必须*/
            string[] form_keys = {  "txt_cc_Domain", "txt_cc_Title", "txt_cc_KeyWords", "txt_cc_Description", "txt_cc_Con", "txt_cc_Pic" }; //表单必须键

            this.cc_av_form = form_keys;
         


            /*生成添加表单项目*/
            if (xytools.url_existNoData(url_keys) && xytools.url_get("action")== "add") //如果是添加操作;容错重复添加
            {
                        #region 请选择栏目类型-必须验证段
                        // The five type blocks are separate ifs keyed on hid_cc_type values -1, 0,
                        // 1, 2 and 3. At most one matches per request, and a missing or other
                        // value falls through with no alert at all.
                        if (xytools.form_existNoData(form_keys_n) && xytools.form_get("hid_cc_type") == "-1") //如果存在,并且值为顶级,为表单区分选项
                        {
                            if (xytools.form_existNoData(form_keys_f)) //判断必须项
                            {
                                // A top-level column must have parent id exactly "0"; a value such
                                // as "12" is rejected with an alert and nothing is saved.
                                if (xytools.form_get("hi_p_id") == "0")
                                {
                                    // AddCustomClass returns the new row id or 0, so > 0 means
                                    // every step in its try block finished; 0 covers both a
                                    // rejected path and a caught exception.
                                    if (
                                        AddCustomClass(int.Parse(xytools.form_get("hid_cc_type"))) > 0) //添加顶级栏目
                                        xytools.web_alert_new_url("栏目发布成功!", "ColumnList.aspx"); else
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

                        if (xytools.form_existNoData(form_keys_n) && xytools.form_get("hid_cc_type") == "0") //如果存在,并且值为过渡栏目,为表单区分选项
                        {
                            if (xytools.form_existNoData(form_keys_c)) //判断必须项
                            {
                                // An intermediate column is the opposite case: it must have a
                                // parent, so hi_p_id "0" is refused.
                                if (xytools.form_get("hi_p_id") != "0") //如果上级栏目不等于0
                                {

                                    if (AddCustomClass(int.Parse(xytools.form_get("hid_cc_type"))) > 0) //添加过渡栏目
                                        xytools.web_alert_new_url("栏目发布成功!", "ColumnList.aspx"); else
                                        xytools.web_alert("发生错误,请查看系统日志了解详情");

                                }
                                else
                                {
                                    xytools.web_alert("过渡栏目需要指定所属上级栏目!");
                                }

                            }
                            else
                            {
                                xytools.web_alert("过渡栏目-表单所需项有空值!"); //
                            }
                        }


                        if (xytools.form_existNoData(form_keys_n) && xytools.form_get("hid_cc_type") == "1") //如果存在,并且值为最终栏目,为表单区分选项
                        {
                            // Final, single-page and link columns put no rule on hi_p_id here, so
                            // any parent value, including "0", is passed on.
                            if (xytools.form_existNoData(form_keys_l)) //判断必须项
                            {
                                if (AddCustomClass(int.Parse(xytools.form_get("hid_cc_type"))) > 0) //添加最终栏目
                                    xytools.web_alert_new_url("栏目发布成功!", "ColumnList.aspx"); else
                                    xytools.web_alert("发生错误,请查看系统日志了解详情");
                            }
                            else
                            {
                                xytools.web_alert("最终栏目-表单所需项有空值!");
                            }
                        }



                        if (xytools.form_existNoData(form_keys_n) && xytools.form_get("hid_cc_type") == "2") //如果存在,并且值为单页栏目,为表单区分选项
                        {
                            if (xytools.form_existNoData(form_keys_d)) //判断必须项
                            {
                                if (AddCustomClass(int.Parse(xytools.form_get("hid_cc_type"))) > 0) //添加单页栏目
                                    xytools.web_alert_new_url("栏目发布成功!", "ColumnList.aspx"); else
                                    xytools.web_alert("发生错误,请查看系统日志了解详情");
                            }
                            else
                            {
                                xytools.web_alert("单页栏目-表单所需项有空值!");
                            }
                        }
                        if (xytools.form_existNoData(form_keys_n) && xytools.form_get("hid_cc_type") == "3") //如果存在,并且值为外部链接,为表单区分选项
                        {
                            if (xytools.form_existNoData(form_keys_v)) //判断必须项
                            {
                                if (AddCustomClass(int.Parse(xytools.form_get("hid_cc_type"))) > 0) //添加外部链接
                                    xytools.web_alert_new_url("栏目发布成功!", "ColumnList.aspx"); else
                                    xytools.web_alert("发生错误,请查看系统日志了解详情");
                            }
                            else
                            {
                                xytools.web_alert("外部链接-表单所需项有空值!");
                            }
                        }
                        #endregion

            }
            else
            {

                #region 添加自定义多语言控件
                // The language editor is built only when the form is shown. It is set to the
                // column table with cc_Name as its one field, and InitLoad runs before it is
                // placed in phLang.
                MelnoLia.Web.Manage._control.AddLanguage ucAddLanguage = (_control.AddLanguage)LoadControl("~/Manage/_control/AddLanguage.ascx");
                ucAddLanguage.FromTable = "dorbefen_CustomClass";
                ucAddLanguage.FromLanguage = 3;
                ucAddLanguage.ListFieldItem.Add(new _control.AddLanguage.FieldItem("cc_Name", "栏目名称", "", 1, "width:80%;"));
                ucAddLanguage.InitLoad();
                this.phLang.Controls.Add(ucAddLanguage);
                #endregion
            }

        }

        /// <summary>
        /// 通用添加栏目方法
        /// </summary>
        /// <param name="cc_type">添加类型</param>
        /// <returns></returns>
        protected int AddCustomClass(int cc_type)
        {

            // result stays 0 unless bll_custom.Add runs, and Page_Load treats 0 as failure.
            int result = 0;
            MelnoLia.Basic.BLL.dorbefen_CustomClass bll_custom = new MelnoLia.Basic.BLL.dorbefen_CustomClass(); //实例化XBLL
            MelnoLia.Data.Model.dorbefen_CustomClass model_custom = new MelnoLia.Data.Model.dorbefen_CustomClass();//实例化XMODEL

            //通用可变项
            model_custom.cc_Domain = xytools.form_get("txt_cc_Domain");
            model_custom.cc_Title = xytools.form_get("txt_cc_Title");
            model_custom.cc_KeyWords = xytools.form_get("txt_cc_KeyWords");
            model_custom.cc_Description = xytools.form_get("txt_cc_Description");
            model_custom.cc_Con = xytools.form_get("txt_cc_Con");
            // The picture field goes to WebUpLoad.PostActionUpLoad with the folder key
            // "CustomClass", and its return value, not the raw form text, is stored as cc_Pic.
            string pic=WebUpLoad.PostActionUpLoad("txt_cc_Pic", "CustomClass");
            model_custom.cc_Pic = pic;
            // The template group comes from the current site settings rather than the form, so a
            // new column takes the group active when it is created.
            model_custom.cc_TemplateGroup = SiteInfo.GetSiteInfo().TemplateGroup;

            // Each column gets a fresh GUID string in the 36-character hyphenated form,
            // lowercased.
            model_custom.cc_Guid = Guid.NewGuid().ToString().ToLower();
            // Read for every column type, although it appears in none of the required-key lists
            // that Page_Load checks.
            model_custom.cc_DataTid =SafeConvert.ToInt(xytools.form_get("sel_temc_extf_id"));
            
            // Only cases -1 to 3 exist, matching what Page_Load sends. Each case sets cc_Type to
            // its own value and fills only the fields its form variant posts; for example, a link
            // (3) leaves the template, table, directory and file fields unset.
            switch (cc_type)
            {
                case -1:
                    model_custom.cc_Type = -1;
                    model_custom.cc_P_id = int.Parse(xytools.form_get("hi_p_id"));
                    model_custom.cc_ConTable = xytools.form_get("hid_o_table");
                    // A top-level column keeps its index template in the page-template field.
                    model_custom.cc_TemplateGuid = xytools.form_get("hid_t_tem_index");
                    model_custom.cc_Name = xytools.form_get("txt_cc_Name");
                    model_custom.cc_Tax = SafeConvert.ToInt(xytools.form_get("txt_cc_Tax"));
                    model_custom.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    model_custom.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    model_custom.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
                // Intermediate and final columns differ only in which list template they store;
                // both also record a content template and an input template.
                case 0:
                    model_custom.cc_Type = 0;
                    model_custom.cc_P_id = int.Parse(xytools.form_get("hi_p_id"));
                    model_custom.cc_ConTable = xytools.form_get("hid_o_table");
                    model_custom.cc_TemplateGuid = xytools.form_get("hid_t_tem_class_list");
                    model_custom.cc_ContemplateGuid = xytools.form_get("hid_t_tem_con");
                    model_custom.cc_InputTemplateGuid = xytools.form_get("hid_t_tem_input");
                    model_custom.cc_Name = xytools.form_get("txt_cc_Name");
                    model_custom.cc_Tax = SafeConvert.ToInt(xytools.form_get("txt_cc_Tax"));
                    model_custom.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    model_custom.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    model_custom.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
                case 1:
                    model_custom.cc_Type = 1;
                    model_custom.cc_P_id = int.Parse(xytools.form_get("hi_p_id"));
                    model_custom.cc_ConTable = xytools.form_get("hid_o_table");
                    model_custom.cc_TemplateGuid = xytools.form_get("hid_t_tem_list");
                    model_custom.cc_ContemplateGuid = xytools.form_get("hid_t_tem_con");
                    model_custom.cc_InputTemplateGuid = xytools.form_get("hid_t_tem_input");
                    model_custom.cc_Name = xytools.form_get("txt_cc_Name");
                    model_custom.cc_Tax = SafeConvert.ToInt(xytools.form_get("txt_cc_Tax"));
                    model_custom.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    model_custom.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    model_custom.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
                case 2:
                    model_custom.cc_Type = 2;
                    model_custom.cc_P_id = int.Parse(xytools.form_get("hi_p_id"));
                    // A single page stores one page template and leaves the content and input
                    // template fields unset.
                    model_custom.cc_TemplateGuid = xytools.form_get("hid_t_tem_dy");
                    model_custom.cc_Name = xytools.form_get("txt_cc_Name");
                    model_custom.cc_Tax = SafeConvert.ToInt(xytools.form_get("txt_cc_Tax"));
                    model_custom.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                    model_custom.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                    model_custom.cc_Display = xytools.form_get("sel_cc_Display");
                    // A standalone page column always uses dorbefen_SinglePage as its content table,
                    // whatever was posted.
                    model_custom.cc_ConTable = "dorbefen_SinglePage"; //单页栏目强制返回内容表名
                    break;
                case 3:
                    model_custom.cc_Type = 3;
                    model_custom.cc_P_id = int.Parse(xytools.form_get("hi_p_id"));
                    // A link column stores its target URL and no directory or HTML file, so its
                    // path check below sees only empty parts.
                    model_custom.cc_Link = xytools.form_get("txt_cc_Link");
                    model_custom.cc_Name = xytools.form_get("txt_cc_Name");
                    model_custom.cc_Tax = SafeConvert.ToInt(xytools.form_get("txt_cc_Tax"));
                    model_custom.cc_Display = xytools.form_get("sel_cc_Display");
                    break;
            }

            try
            {
                // Directory and file are joined as "dir/file", with null treated as empty, before
                // anything is saved. "news" and "index.html" resolve under the root and pass, but
                // "../out" does not. A link column gives "/", which resolves to the root itself
                // and passes. A failing path returns 0 with no insert.
                if (!IsUnderSiteRoot((model_custom.cc_Dirname ?? string.Empty) + "/" + (model_custom.cc_HtmlFile ?? string.Empty)))
                    return 0;
                // Add returns the new row id, which the next steps depend on: the language entries
                // are saved under it.
                result=bll_custom.Add(model_custom); //获取返回客户栏目结果
                #region 添加多语言
                //多语言添加
                MelnoLia.Web.Manage._control.AddLanguage ucAddLanguage = new _control.AddLanguage();
                // A new AddLanguage instance, not the one loaded for display, saves the posted
                // language values; only FiledId is set before PostActionSave.
                ucAddLanguage.FiledId = result.ToString();
                ucAddLanguage.PostActionSave();
                #endregion

                //清理站点当前栏目缓存
                ColumnServer.RemoveCacheCustomClass();
                // Both column caches are cleared only after the insert, so the next read rebuilds
                // them with the new column; the column XML rewrite comes last.
                ColumnServer.RemoveCurrentCacheCustomClass();

                //添加完成,重新更新column.xml文件-cid
                TemplateServer.UpColumnXMlData();
                return result;

            }
            catch (Exception ex)
            {
                // Any exception in the try block is logged and returned as 0, including one thrown
                // after Add has inserted the row, and Page_Load shows it as the generic error
                // alert.
                EasyLog.WriteLog(ex); return 0; //记录错误日志返回0
            }
        }

        //判断站点相对路径是否位于站点根目录内
        private bool IsUnderSiteRoot(string relativePath)
        {
            // Both the site root and the candidate are expanded to absolute paths so ".." segments
            // collapse before the comparison. Slashes become backslashes and leading ones are
            // trimmed so Path.Combine treats the input as relative, not rooted.
            string root = System.IO.Path.GetFullPath(Server.MapPath("~/"));
            string full = System.IO.Path.GetFullPath(System.IO.Path.Combine(root, (relativePath ?? string.Empty).Replace('/', '\\').TrimStart('\\')));
            // The prefix test ignores case: "C:\Site\news" counts as inside a root of "c:\site".
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

    }
}
