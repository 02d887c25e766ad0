/*
 * Edits one extension field set: its type name, up to fifteen field names and, through the linked
 * form-field row, the input type of each slot. On a request with eid, GetExtField and GetFroi_id
 * fill the public E_ values. The public lookups GetE_name and GetFrom return a name or an
 * input-type setting by slot number. A posted action=edit goes to Edit_Ext, which updates the
 * field set and its form-field row and then redirects to ext_type.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Config;
using XYTool = MelnoLia.Utility.xytools;

namespace MelnoLia.Web.Manage.ext
{
    public class edit_ext : MelnoLia.Web.UI.ManagePagebasic
    {
        #region 初始化数据
        private MelnoLia.BLL.dorbefen_ExtField bll_ExtField = new MelnoLia.BLL.dorbefen_ExtField();
        private MelnoLia.BLL.dorbefen_FieldCon bll_FieldCon = new MelnoLia.BLL.dorbefen_FieldCon();
        private MelnoLia.BLL.dorbefen_FieldFrom bll_FieldFrom = new MelnoLia.BLL.dorbefen_FieldFrom();
        private MelnoLia.BLL.dorbefen_FromInit bll_FromInit = new MelnoLia.BLL.dorbefen_FromInit();
        private MelnoLia.Model.dorbefen_ExtField mdl_ExtField = new MelnoLia.Model.dorbefen_ExtField();
        private MelnoLia.Model.dorbefen_FieldFrom mdl_FieldFrom = new MelnoLia.Model.dorbefen_FieldFrom();
        /// <summary>
        /// Left null when no field set row matches the eid, while the fifteen name fields default
        /// to empty strings.
        /// </summary>
        public string E_extf_type_name;
        public string E_eid;
        /// <summary>
        /// Id of the form-field row for the current eid, set by GetFroi_id; it stays null when no
        /// row exists.
        /// </summary>
        public string E_fief_id;
        public string E_extf_name_1 = "";
        public string E_extf_name_2 = "";
        public string E_extf_name_3 = "";
        public string E_extf_name_4 = "";
        public string E_extf_name_5 = "";
        public string E_extf_name_6 = "";
        public string E_extf_name_7 = "";
        public string E_extf_name_8 = "";
        public string E_extf_name_9 = "";
        public string E_extf_name_10 = "";
        public string E_extf_name_11 = "";
        public string E_extf_name_12 = "";
        public string E_extf_name_13 = "";
        public string E_extf_name_14 = "";
        public string E_extf_name_15 = "";
        #endregion

        #region 页面事件


        protected void Page_Load(object sender, EventArgs e)
        {
            // Both branches sit inside this check, so they run only when IsPostBack is false, and
            // an edit must arrive as a request that ASP.NET does not treat as a postback.
            if (!IsPostBack)
            {
                string[] UrlArr = { "eid" };
                string[] EditArr = { "action" };
                string[] FormArr = { "txt_extf_type_name", "hid_E_eid", "hid_E_fief_id" };
                //编辑字段
                if (XYTool.form_exist(EditArr) && XYTool.form_get("action") == "edit")
                {
                    Edit_Ext();
                }
                else
                {
                    //页面加载时数据

                    if (XYTool.url_exist(UrlArr)&&XYTool.url_get("eid")!="")
                    {
                        // eid must be a non-empty integer; a non-numeric value makes Int32.Parse
                        // throw before any lookup.
                        E_eid = XYTool.url_get("eid");
                        GetExtField(Int32.Parse(E_eid));
                        GetFroi_id(Int32.Parse(E_eid));
                    }
                }
            }
        }

        #endregion
        #region 内部方法
        protected void Edit_Ext()
        {
            // All parsing happens before the try block, so a missing or non-numeric hidden id or
            // hid_fief_type_ value throws before either update runs.
            mdl_ExtField.extf_ID = Int32.Parse(XYTool.form_get("hid_E_eid"));
            mdl_ExtField.extf_Type_Name = XYTool.form_get("txt_extf_type_name");
            mdl_ExtField.extf_Name1 = XYTool.form_get("txt_extf_name_1");
            mdl_ExtField.extf_Name2 = XYTool.form_get("txt_extf_name_2");
            mdl_ExtField.extf_Name3 = XYTool.form_get("txt_extf_name_3");
            mdl_ExtField.extf_Name4 = XYTool.form_get("txt_extf_name_4");
            mdl_ExtField.extf_Name5 = XYTool.form_get("txt_extf_name_5");
            mdl_ExtField.extf_Name6 = XYTool.form_get("txt_extf_name_6");
            mdl_ExtField.extf_Name7 = XYTool.form_get("txt_extf_name_7");
            mdl_ExtField.extf_Name8 = XYTool.form_get("txt_extf_name_8");
            mdl_ExtField.extf_Name9 = XYTool.form_get("txt_extf_name_9");
            mdl_ExtField.extf_Name10 = XYTool.form_get("txt_extf_name_10");
            mdl_ExtField.extf_Name11 = XYTool.form_get("txt_extf_name_11");
            mdl_ExtField.extf_Name12 = XYTool.form_get("txt_extf_name_12");
            mdl_ExtField.extf_Name13 = XYTool.form_get("txt_extf_name_13");
            mdl_ExtField.extf_Name14 = XYTool.form_get("txt_extf_name_14");
            mdl_ExtField.extf_Name15 = XYTool.form_get("txt_extf_name_15");
            mdl_FieldFrom.fief_ID =Int32.Parse(XYTool.form_get("hid_E_fief_id"));
            // Each slot's input type arrives as a number in hid_fief_type_1 to hid_fief_type_15;
            // GetFrom later resolves such a number to a settings row.
            mdl_FieldFrom.fief_Type1 = Int32.Parse(XYTool.form_get("hid_fief_type_1"));
            mdl_FieldFrom.fief_Type2 = Int32.Parse(XYTool.form_get("hid_fief_type_2"));
            mdl_FieldFrom.fief_Type3 = Int32.Parse(XYTool.form_get("hid_fief_type_3"));
            mdl_FieldFrom.fief_Type4 = Int32.Parse(XYTool.form_get("hid_fief_type_4"));
            mdl_FieldFrom.fief_Type5 = Int32.Parse(XYTool.form_get("hid_fief_type_5"));
            mdl_FieldFrom.fief_Type6 = Int32.Parse(XYTool.form_get("hid_fief_type_6"));
            mdl_FieldFrom.fief_Type7 = Int32.Parse(XYTool.form_get("hid_fief_type_7"));
            mdl_FieldFrom.fief_Type8 = Int32.Parse(XYTool.form_get("hid_fief_type_8"));
            mdl_FieldFrom.fief_Type9 = Int32.Parse(XYTool.form_get("hid_fief_type_9"));
            mdl_FieldFrom.fief_Type10 = Int32.Parse(XYTool.form_get("hid_fief_type_10"));
            mdl_FieldFrom.fief_Type11 = Int32.Parse(XYTool.form_get("hid_fief_type_11"));
            mdl_FieldFrom.fief_Type12 = Int32.Parse(XYTool.form_get("hid_fief_type_12"));
            mdl_FieldFrom.fief_Type13 = Int32.Parse(XYTool.form_get("hid_fief_type_13"));
            mdl_FieldFrom.fief_Type14 = Int32.Parse(XYTool.form_get("hid_fief_type_14"));
            mdl_FieldFrom.fief_Type15 = Int32.Parse(XYTool.form_get("hid_fief_type_15"));
            // The form-field row is tied to the same extension id as the field set, read again
            // from hid_E_eid.
            mdl_FieldFrom.fief_Extf_Id = Int32.Parse(XYTool.form_get("hid_E_eid"));
            try
            {
                // The field set is updated before its form-field row. The redirect comes only
                // after both calls return; an exception skips it and is discarded by the empty
                // catch.
                bll_ExtField.Update(mdl_ExtField);
                bll_FieldFrom.Update(mdl_FieldFrom);
                XYTool.web_alert_new_url("已更新!", "ext_type.aspx");
            }
            catch
            {
 
            }

        }
        /// <summary>
        ///获取表单类型
        /// </summary>
        /// <returns></returns>
        public string GetFrom(int ns,string FileName)
        {
            // Returns one column of the settings row for a slot's input type. The slot number ns
            // picks the numbered fief_type column of the form-field row for the URL's eid; that
            // number is looked up as froi_id, and FileName names the column read. For ns = 4 with
            // fief_type4 = 2, the result is column FileName of the row with froi_id 2. Without an
            // eid or a form-field row it returns an empty string.
            string retVal = string.Empty;
            string[] UrlArr = { "eid" };
            if (XYTool.url_exist(UrlArr)&&XYTool.url_get("eid")!="")
            {
                DataSet ds = bll_FieldFrom.GetList("fief_extf_id=" + Int32.Parse(XYTool.url_get("eid")));
                if (ds.Tables[0].Rows.Count>0)
                {
                    // Only the first form-field row is used; an empty or non-numeric type value
                    // makes Int32.Parse throw.
                    int t = Int32.Parse(ds.Tables[0].Rows[0]["fief_type" + ns.ToString()].ToString());
                    retVal = GetFroi_Value(t,FileName);
                }
            }
     
         
             return retVal;
        }
        /// <summary>
        /// 获取表单取值返回相对应的值字段
        /// </summary>
        /// <param name="fid"></param>
        /// <returns></returns>
        protected string GetFroi_Value(int fid,string FileName)
        {
            DataSet ds = bll_FromInit.GetList("froi_id=" + fid);
            string retVal = string.Empty;
            if (ds.Tables[0].Rows.Count>0)
            {
                // FileName is used as a column name, so a name the table lacks makes the DataRow
                // indexer throw ArgumentException; a missing row yields an empty string.
                retVal = ds.Tables[0].Rows[0][FileName].ToString();
            }
            return retVal;
        }
        /// <summary>
        /// 获取自定义表单
        /// </summary>
        protected void GetFroi_id(int Extf_id)
        {
            string[] UrlArr={"eid"};
            // The lookup uses the Extf_id argument, but the method does nothing unless the URL
            // also holds a non-empty eid.
            if (XYTool.url_exist(UrlArr)&&XYTool.url_get("eid")!="")
            {
                DataSet ds = bll_FieldFrom.GetList("fief_extf_id=" + Extf_id);
                if (ds.Tables[0].Rows.Count>0)
                {
                    E_fief_id = ds.Tables[0].Rows[0]["fief_id"].ToString();
                }
                ds.Dispose();
             
            }
        }
        /// <summary>
        /// 获取自定义参数字段
        /// </summary>
        protected void GetExtField(int eid)
        {
            DataSet ds = null;
          // Copies the type name and the fifteen names from the first matching row; with no row
          // they keep their previous values.
          ds= bll_ExtField.GetList("extf_id=" + eid);
            if (ds.Tables[0].Rows.Count>0)
            {
                E_extf_type_name = ds.Tables[0].Rows[0]["extf_type_name"].ToString();
                E_extf_name_1 = ds.Tables[0].Rows[0]["extf_name1"].ToString();
                E_extf_name_2 = ds.Tables[0].Rows[0]["extf_name2"].ToString();
                E_extf_name_3 = ds.Tables[0].Rows[0]["extf_name3"].ToString();
                E_extf_name_4 = ds.Tables[0].Rows[0]["extf_name4"].ToString();
                E_extf_name_5 = ds.Tables[0].Rows[0]["extf_name5"].ToString();
                E_extf_name_6 = ds.Tables[0].Rows[0]["extf_name6"].ToString();
                E_extf_name_7 = ds.Tables[0].Rows[0]["extf_name7"].ToString();
                E_extf_name_8 = ds.Tables[0].Rows[0]["extf_name8"].ToString();
                E_extf_name_9 = ds.Tables[0].Rows[0]["extf_name9"].ToString();
                E_extf_name_10 = ds.Tables[0].Rows[0]["extf_name10"].ToString();
                E_extf_name_11 = ds.Tables[0].Rows[0]["extf_name11"].ToString();
                E_extf_name_12 = ds.Tables[0].Rows[0]["extf_name12"].ToString();
                E_extf_name_13 = ds.Tables[0].Rows[0]["extf_name13"].ToString();
                E_extf_name_14 = ds.Tables[0].Rows[0]["extf_name14"].ToString();
                E_extf_name_15 = ds.Tables[0].Rows[0]["extf_name15"].ToString();
            }
        }
  
        /// <summary>
        /// 获取循环
        /// </summary>
        /// <param name="insx"></param>
        /// <returns></returns>
        public string GetE_name(int insx)
        {
            // Maps slot numbers 1 to 15 to the matching name field, so insx = 7 gives
            // E_extf_name_7; any other number returns an empty string.
            string retVal = "";
            switch (insx)
            {
                case 1:
                    retVal = E_extf_name_1;
                    break;
                case 2:
                    retVal = E_extf_name_2;
                    break;
                case 3:
                    retVal = E_extf_name_3;
                    break;
                case 4:
                    retVal = E_extf_name_4;
                    break;
                case 5:
                    retVal = E_extf_name_5;
                    break;
                case 6:
                    retVal = E_extf_name_6;
                    break;
                case 7:
                    retVal = E_extf_name_7;
                    break;
                case 8:
                    retVal = E_extf_name_8;
                    break;
                case 9:
                    retVal = E_extf_name_9;
                    break;
                case 10:
                    retVal = E_extf_name_10;
                    break;
                case 11:
                    retVal = E_extf_name_11;
                    break;
                case 12:
                    retVal = E_extf_name_12;
                    break;
                case 13:
                    retVal = E_extf_name_13;
                    break;
                case 14:
                    retVal = E_extf_name_14;
                    break;
                case 15:
                    retVal = E_extf_name_15;
                    break;
            }
            return retVal;
        }
        #endregion
    }
}
