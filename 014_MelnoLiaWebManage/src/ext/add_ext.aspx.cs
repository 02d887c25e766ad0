/*
 * Creates an extension-field type: one dorbefen_ExtField row holding the type name and up to
 * fifteen field names, and one dorbefen_FieldFrom row holding each field's type value. On a
 * non-postback request with action=add, Add_ext reads hid_zs as the field count and, for i from 1
 * to that count, copies txt_extf_name_i and hid_fief_type_i into the matching numbered properties.
 * It inserts the ExtField first and stores the returned id in fief_Extf_Id before inserting the
 * FieldFrom. Success alerts and redirects to ext_type.aspx.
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

namespace MelnoLia.Web.Manage.ext
{
    /// <summary>
    /// 添加扩展字段类型,最多15个字段
    /// </summary>
    public class add_ext : ManagePagebasic
    {
        /// <summary>
        /// The models are created with the page, filled in place by Add_ext and saved once per
        /// request.
        /// </summary>
        MelnoLia.BLL.dorbefen_ExtField bll_EF = new MelnoLia.BLL.dorbefen_ExtField();
        MelnoLia.Model.dorbefen_ExtField mdl_EF = new MelnoLia.Model.dorbefen_ExtField();
        MelnoLia.BLL.dorbefen_FieldFrom bll_FF = new MelnoLia.BLL.dorbefen_FieldFrom();
        MelnoLia.Model.dorbefen_FieldFrom mdl_FF = new MelnoLia.Model.dorbefen_FieldFrom();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] t_get = { "action" };
                // A missing action or any other value does nothing, and the page renders normally.
                if (xytools.url_exist(t_get) && xytools.url_get("action").ToString() == "add")
                {
                    Add_ext();
                }
            }

        }
        protected void Add_ext()
        {
            string[] frm_name = { "txt_extf_type_name", "hid_zs" };
            // Only the type name and count are checked; each numbered field is read without its
            // own check.
            if (xytools.form_exist(frm_name))
            {
                mdl_EF.extf_Type_Name = xytools.form_get("txt_extf_type_name");//添加类型名称
                // The bound is parsed from hid_zs again on each pass. Example: hid_zs = 3 fills
                // Name1 to Name3 and Type1 to Type3. Counts above 15 keep looping but match no
                // case, so nothing past the fifteenth field is stored. A count of 0 or less skips
                // the loop and saves a type with no field names.
                for (int i = 1; i <= int.Parse(xytools.form_get("hid_zs").ToString()); i++)//i大于自定义文字段个数则跳出句号 2012-7-5 改成15 过滤未编辑的文本框
                {
                    string rd_name = xytools.form_get("txt_extf_name_" + i).ToString();//字段名称
                    // int.Parse throws FormatException on an empty or non-numeric type value,
                    // before either insert runs.
                    int hid_fief_type_i = int.Parse(xytools.form_get("hid_fief_type_" + i).ToString());//单选按钮的值
                    switch (i)
                    {
                        #region 添加赋值
                        case 1:
                            mdl_EF.extf_Name1 = rd_name;
                            mdl_FF.fief_Type1 = hid_fief_type_i;
                            break;
                        case 2:
                            mdl_EF.extf_Name2 = rd_name;
                            mdl_FF.fief_Type2 = hid_fief_type_i;
                            break;
                        case 3:
                            mdl_EF.extf_Name3 = rd_name;
                            mdl_FF.fief_Type3 = hid_fief_type_i;
                            break;
                        case 4:
                            mdl_EF.extf_Name4 = rd_name;
                            mdl_FF.fief_Type4 = hid_fief_type_i;
                            break;
                        case 5:
                            mdl_EF.extf_Name5 = rd_name;
                            mdl_FF.fief_Type5 = hid_fief_type_i;
                            break;
                        case 6:
                            mdl_EF.extf_Name6 = rd_name;
                            mdl_FF.fief_Type6 = hid_fief_type_i;
                            break;
                        case 7:
                            mdl_EF.extf_Name7 = rd_name;
                            mdl_FF.fief_Type7 = hid_fief_type_i;
                            break;
                        case 8:
                            mdl_EF.extf_Name8 = rd_name;
                            mdl_FF.fief_Type8 = hid_fief_type_i;
                            break;
                        case 9:
                            mdl_EF.extf_Name9 = rd_name;
                            mdl_FF.fief_Type9 = hid_fief_type_i;
                            break;
                        case 10:
                            mdl_EF.extf_Name10 = rd_name;
                            mdl_FF.fief_Type10 = hid_fief_type_i;
                            break;
                        case 11:
                            mdl_EF.extf_Name11 = rd_name;
                            mdl_FF.fief_Type11 = hid_fief_type_i;
                            break;
                        case 12:
                            mdl_EF.extf_Name12 = rd_name;
                            mdl_FF.fief_Type12 = hid_fief_type_i;
                            break;
                        case 13:
                            mdl_EF.extf_Name13 = rd_name;
                            mdl_FF.fief_Type13 = hid_fief_type_i;
                            break;
                        case 14:
                            mdl_EF.extf_Name14 = rd_name;
                            mdl_FF.fief_Type14 = hid_fief_type_i;
                            break;
                        case 15:
                            mdl_EF.extf_Name15 = rd_name;
                            mdl_FF.fief_Type15 = hid_fief_type_i;
                            break;
                        #endregion
                    }
                }
                try
                {
                    int extf_id = bll_EF.Add(mdl_EF);//首先添加扩展字段组         
                    mdl_FF.fief_Extf_Id = extf_id;//再添加扩展字段表单类型
                    // If this insert throws, the ExtField row added above is not removed by this
                    // method.
                    bll_FF.Add(mdl_FF);
                    xytools.web_alert_new_url("内容类型添加成功!", "ext_type.aspx");
                }
                catch
                {
                    // A bare throw passes the exception on unchanged, keeping its original stack
                    // trace.
                    throw;
                }
            }
        }
        }
}
