/*
 * Shows the extension-field values stored for one record of a column table. The table and id come
 * either from a posted form with action=get, through SetTable(), or from the kt and ki query
 * values, through SetTable(string, string). Both paths then run GetExtfId, GetTitle and
 * GetFieldCon in that order, because the later two read App_extf_id, which only GetExtfId sets.
 * GetTitle fills the four header names and GetFieldCon binds the matching rows, newest first, to
 * R2. Nothing runs on postback.
 */
using System;
using System.Data;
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
using System.Text;

namespace MelnoLia.Web.Manage.content
{
    public class con_list : ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_ExtField bll_ExtField = new MelnoLia.BLL.dorbefen_ExtField();//注意到扩展字段类型查询是类型并非字段名
        MelnoLia.Model.dorbefen_ExtField mdl_ExtField = new MelnoLia.Model.dorbefen_ExtField();
        MelnoLia.BLL.dorbefen_FieldCon bll_FieldCon = new MelnoLia.BLL.dorbefen_FieldCon();
        MelnoLia.Model.dorbefen_FieldCon mdl_FieldCon = new MelnoLia.Model.dorbefen_FieldCon();

        /// <summary>
        /// Bound only when GetFieldCon finds at least one row; otherwise it stays unbound.
        /// </summary>
        protected Repeater R2;

        /// <summary> 
        /// 自定义标题
        /// </summary>
        public string extf_name1;
        public string extf_name2;
        public string extf_name3;
        public string extf_name4;

        /// <summary> 
        /// 传递ID查询保存扩展
        /// </summary>
        public string key_id;
        /// <summary>
        /// key_table and key_id are set by SetTable and read by GetExtfId and GetFieldCon;
        /// App_extf_id is set only by GetExtfId.
        /// </summary>
        public string key_table;
        public string App_extf_id;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] t_Do_List = { "action" };
                string[] t_Go_there = { "sel_LanMu", "hi_sub_txt", "hi_class_txt" }; /*子表单控件见笑知*/
                string[] t_load = { "kt", "ki" };
                //列表点击 状态码get
                if (xytools.url_exist(t_Do_List) && xytools.url_get("action") == "get" && xytools.form_exist(t_Go_there))
                {
                    SetTable();//传递赋值给全局参数 switch 也可 组合双IF效率较高？
                    GetExtfId();
                    GetTitle();
                    GetFieldCon();
                }
                // This check is independent of the first branch. If both match, the query values
                // overwrite the form values and the three loaders run again.
                if (xytools.url_exist(t_load)&&xytools.url_get("kt")!=""&&xytools.url_get("ki")!="")
                {
                    SetTable(xytools.url_get("kt"), xytools.url_get("ki"));

                    GetExtfId();
                    GetTitle();
                    GetFieldCon();
                }
            }
        }
        /// <summary>
        /// HTML is removed before xytools.CutString runs, so the cut works on the plain text.
        /// </summary>
        public string CutString(string str, int num)
        {
            string ClearStr = ClearHTML(str);
            return xytools.CutString(ClearStr, num);
        }
        public string ClearHTML(string str)
        {
            return xytools.ClearHtml(str);
        }

        protected void GetFieldCon()
        {   /* 输出到列表 还是 扩展 之去抓3个字段    */
            // Null means GetExtfId skipped its query. When no TemCol row exists, App_extf_id is
            // "0" rather than null, so the query below still runs with extension id 0.
            if (App_extf_id == null) return;
            // Single quotes in the table name are doubled for the SQL string literal. key_id and
            // App_extf_id go through int.Parse, which throws on non-numeric text.
            string safe_table = key_table == null ? key_table : key_table.Replace("'", "''");
            // Example: table "dorbefen_Class", key id "7" and extension id "3" give the filter
            // fiec_key_table='dorbefen_Class' and fiec_key_id=7 and fiec_extf_id=3 ORDER BY
            // fiec_id DESC.
            DataSet t_ds = bll_FieldCon.GetList("fiec_key_table='" + safe_table + "' and fiec_key_id=" + int.Parse(key_id) + " and fiec_extf_id=" + (int.Parse(App_extf_id)) + " ORDER BY fiec_id DESC");//判断KEY值
            //取出第一条记录显示出来佘下扩展
            if (t_ds.Tables[0].Rows.Count > 0)
            {
                R2.DataSource = t_ds;
                R2.DataBind();
            }
        }

        protected void GetTitle()
        {
            if (App_extf_id == null) return;
            // The null check below leaves the four names unset when no model comes back.
            mdl_ExtField = bll_ExtField.GetModel(int.Parse(App_extf_id));
            if (mdl_ExtField != null)
            {
                extf_name1 = mdl_ExtField.extf_Name1;
                extf_name2 = mdl_ExtField.extf_Name2;
                extf_name3 = mdl_ExtField.extf_Name3;
                extf_name4 = mdl_ExtField.extf_Name4;
            }
        }

        protected void SetTable()
        {
            // Any other value, including an empty one, selects dorbefen_Class and the class hidden
            // field.
            if (xytools.form_get("sel_LanMu") == "dorbefen_Sub")
            {
                key_table = "dorbefen_Sub";
                key_id = xytools.form_get("hi_sub_txt");
            }
            else
            {
                key_table = "dorbefen_Class";
                key_id = xytools.form_get("hi_class_txt");
            }
        }
        protected void SetTable(string table, string id)
        {
            // If either argument is empty, the fields keep their earlier values; Page_Load already
            // requires both kt and ki to be non-empty.
            if (table != "" && id != "")
            {
                key_table = table;
                key_id = id;
            }
        }


        protected void GetExtfId()
        {
            if (key_table != "" && key_id != "")//表 id 只自定义表单14是物理表
            {
                /* 取出扩展值 解决方案 无sql逻辑ID是当前数据表大于（＞） 0 数据*/
                string safe_table = key_table == null ? key_table : key_table.Replace("'", "''");
                StringBuilder strSql = new StringBuilder();
                strSql.Append("SELECT      dorbefen_TemCol.* FROM dorbefen_TemCol ");
                strSql.Append("WHERE (dorbefen_TemCol.temc_key_table = 'dorbefen_FieldCon')");
                strSql.Append(" AND dorbefen_TemCol.temc_key_id in ( ");
                // The subquery takes one FieldCon id (top 1 with no ORDER BY) for this table and
                // id. The outer query returns the TemCol rows that point at that FieldCon row.
                strSql.Append(" select top 1 dorbefen_FieldCon.fiec_id from dorbefen_FieldCon where  (fiec_key_id =" + int.Parse(key_id) + " ) AND (fiec_key_table = '" + safe_table + "') )");
                DataSet t_ds = DbHelperSQL.Query(strSql.ToString());//丢在这里以后M层认为nice


                if (t_ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row's temc_extf_id is used.
                    App_extf_id = t_ds.Tables[0].Rows[0]["temc_extf_id"].ToString();
                }
                else
                {
                    App_extf_id = "0";//产品表初始值 未加扩展
                }
            }
        }
    }
}
