/*
 * Edits, deletes or loads a column record depending on the query string, and only on the first,
 * non-postback request. With action=del and a numeric cid, it deletes through DelCustomClass and
 * redirects to CustomClass.aspx on success. With action=edit and no cid value, EditCustomClass
 * rebuilds the whole record from form fields and saves it. With no action key and a cid, InitLoad
 * copies the stored record into the E_ fields as strings and maps its type to E_tem_Type. Both
 * write paths turn any exception into a 0 result.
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
using MelnoLia.CMS;
using MelnoLia.Parse;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.Col
{
    public class Edit_CustomClass : MelnoLia.Web.UI.ManagePagebasic
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        //栏目ID
        protected string E_cc_ID;
        //栏目名称
        protected string E_cc_Name;
        //父栏目id
        protected string E_cc_P_id;
        //栏目目录
        protected string E_cc_Dirname;
        //栏目首页文件
        protected string E_cc_HtmlFile;
        //外部链接
        protected string E_cc_Link;
        //排序
        protected string E_cc_Tax;
        //前端显示
        protected string E_cc_Display;
        //内容表名
        protected string E_cc_ConTable;
        //栏目模板
        protected string E_cc_Template;
        //内容模板
        protected string E_cc_Contemplate;
        //栏目类型
        protected string E_cc_Type;
        //绑定域名
        protected string E_cc_Domain;
        //SEO标题
        protected string E_cc_Title;
        //关键字
        protected string E_cc_KeyWords;
        //SEO描述
        protected string E_cc_Description;
        //栏目介绍
        protected string E_cc_Con;
        //栏目图片
        protected string E_cc_Pic;
        /// <summary>
        /// Stored add time as text; EditCustomClass parses txt_cc_AddTime back with DateTime.Parse,
        /// so the round trip relies on both steps using the same culture format.
        /// </summary>
        protected string E_cc_AddTime;
        /// <summary>
        /// Template type derived from the column type in InitLoad: -1, 0 and 1 map to themselves, 2
        /// maps to "-2", and any other type leaves it null.
        /// </summary>
        protected string E_tem_Type;

        MelnoLia.BLL.dorbefen_CustomClass bllCustomClass;
        /// <summary>
        /// Holds the loaded record in InitLoad, or the record being saved in EditCustomClass;
        /// neither method reads what the other left here.
        /// </summary>
        MelnoLia.Model.dorbefen_CustomClass m_cc;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.IsPostBack)
            {
                string[] url_query_action = { "action" };
                string[] url_query_cid = { "cid" };

                if (xytools.url_existNoData(url_query_action) && xytools.url_get("action") == "del" && xytools.url_existNoData(url_query_cid))//删除
                {
                    // cid must give a nonzero value through StrToIntSafe before Int32.Parse is
                    // called on it; a failed delete shows no message at all.
                    if (ManagePagebasic.StrToIntSafe(xytools.url_get("cid")) != 0)
                    {
                        if (DelCustomClass(Int32.Parse(xytools.url_get("cid"))) == 1)
                        {
                            xytools.web_alert_new_url("已删除栏目!", "CustomClass.aspx");
                        }
                    }
                }
                // This branch needs cid to be absent or empty; the record ID comes from the
                // hid_ccid form field instead.
                if (xytools.url_existNoData(url_query_action) && xytools.url_get("action") == "edit" && !xytools.url_existNoData(url_query_cid))//保存更改
                {
                    if (EditCustomClass() > 0)//成功
                    {
                        xytools.web_alert_new_url("已更新!", "CustomClass.aspx");
                    }
                    else
                    {
                        xytools.web_alert("更新失败!");
                    }

                }
                // Loading runs only when url_exist finds no action key and cid has a value.
                if (!xytools.url_exist(url_query_action) && xytools.url_existNoData(url_query_cid))
                {
                    InitLoad();
                }
            }
        }


        /// <summary>
        /// 修改栏目信息
        /// </summary>
        /// <returns>int 0 失败 1 成功</returns>
        protected int EditCustomClass()
        {
            // Stays 0 unless every field parses and Update returns without throwing; Update's own
            // return value is not checked.
            int flag = 0;
            try
            {
                m_cc = new MelnoLia.Model.dorbefen_CustomClass();
                // The record is rebuilt from form values alone, without reading the stored one;
                // int.Parse, Int32.Parse and DateTime.Parse throw on bad text, and that ends in
                // the catch below.
                m_cc.cc_ID = int.Parse(xytools.form_get("hid_ccid"));
                m_cc.cc_Name = xytools.form_get("txt_cc_Name");
                m_cc.cc_P_id = Int32.Parse(xytools.form_get("hid_pid"));
                m_cc.cc_Dirname = xytools.form_get("txt_cc_Dirname");
                m_cc.cc_HtmlFile = xytools.form_get("txt_cc_HtmlFile");
                m_cc.cc_Link = xytools.form_get("txt_cc_Link");
                m_cc.cc_Tax = Int32.Parse(xytools.form_get("txt_cc_Tax"));
                m_cc.cc_Display = xytools.form_get("txt_cc_Display");
                m_cc.cc_ConTable = xytools.form_get("txt_cc_ConTable");
                m_cc.cc_Template = xytools.form_get("txt_cc_Template");
                m_cc.cc_Contemplate = xytools.form_get("txt_cc_Contemplate");
                m_cc.cc_Type = Int32.Parse(xytools.form_get("txt_cc_Type"));
                m_cc.cc_Domain = xytools.form_get("txt_cc_Domain");
                m_cc.cc_Title = xytools.form_get("txt_cc_Title");
                m_cc.cc_KeyWords = xytools.form_get("txt_cc_KeyWords");
                m_cc.cc_Description = xytools.form_get("txt_cc_Description");
                m_cc.cc_Con = xytools.form_get("txt_cc_Con");
                m_cc.cc_Pic = xytools.form_get("cc_Pic");
                m_cc.cc_AddTime = DateTime.Parse(xytools.form_get("txt_cc_AddTime"));

                bllCustomClass = new MelnoLia.BLL.dorbefen_CustomClass();
                bllCustomClass.Update(m_cc);
                flag = 1;
            }
            catch
            {

            }
            return flag;
        }

        /// <summary>
        /// 加载信息
        /// </summary>
        protected void InitLoad()
        {
            // StringToInt with a default of 0 screens out a missing or non-numeric cid before
            // int.Parse runs.
            if (xytools.StringToInt(xytools.url_get("cid"),0) != 0)
            {
                int cid = int.Parse(xytools.url_get("cid").ToString());
                bllCustomClass = new MelnoLia.BLL.dorbefen_CustomClass();
                m_cc = bllCustomClass.GetModel(cid);
                // An unknown cid makes GetModel's result null, and every E_ field then stays null.
                if (m_cc != null)
                {
                    this.E_cc_Name = m_cc.cc_Name;
                    this.E_cc_P_id = m_cc.cc_P_id.ToString();
                    this.E_cc_Dirname = m_cc.cc_Dirname;
                    this.E_cc_HtmlFile = m_cc.cc_HtmlFile;
                    this.E_cc_Link = m_cc.cc_Link;
                    this.E_cc_Tax = m_cc.cc_Tax.ToString();
                    this.E_cc_Display = m_cc.cc_Display;
                    this.E_cc_ConTable = m_cc.cc_ConTable;
                    this.E_cc_Template = m_cc.cc_Template;
                    this.E_cc_Contemplate = m_cc.cc_Contemplate;
                    this.E_cc_Type = m_cc.cc_Type.ToString();
                    this.E_cc_Domain = m_cc.cc_Domain;
                    this.E_cc_Title = m_cc.cc_Title;
                    this.E_cc_KeyWords = m_cc.cc_KeyWords;
                    this.E_cc_Description = m_cc.cc_Description;
                    this.E_cc_Con = m_cc.cc_Con;
                    this.E_cc_Pic = m_cc.cc_Pic;
                    this.E_cc_AddTime = m_cc.cc_AddTime.ToString();
                    this.E_cc_ID = m_cc.cc_ID.ToString();

                    // Example: a stored cc_Type of 2 becomes E_cc_Type "2" and then E_tem_Type
                    // "-2"; a type-3 link column matches no case.
                    switch (E_cc_Type)
                    {
                        case "-1":
                            //顶级栏目
                            E_tem_Type = "-1";
                            break;
                        case "0":
                            //过渡栏目
                            E_tem_Type = "0";
                            break;
                        case "1":
                            //终极栏目
                            E_tem_Type = "1";
                            break;
                        case "2":
                            //单页栏目
                            E_tem_Type = "-2";
                            break;
                        default:
                            break;
                    }

                }
            }
        }


        /// <summary>
        /// 删除栏目
        /// </summary>
        /// <param name="cid"></param>
        /// <returns>int 0失败 1成功</returns>
        protected int DelCustomClass(int cid)
        {
            // Returns 1 once Delete returns and 0 if it throws; the caller redirects only on 1.
            int flag = 0;
            bllCustomClass = new MelnoLia.BLL.dorbefen_CustomClass();
            try
            {
                bllCustomClass.Delete(cid);
                flag = 1;
            }
            catch
            {
            }
            return flag;
        }
    }
}
