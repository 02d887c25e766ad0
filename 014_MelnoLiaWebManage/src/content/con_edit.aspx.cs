/*
 * Shows, edits and deletes one custom-field content record, with the mode chosen by query values
 * in Page_Load. With fid and no action, GetTable_ reads the record joined with its field names and
 * types, builds table rows into FC_HTML and fills the public E_ values. With action=edit, EditCon_
 * reads the posted Hcon_1 to Hcon_15 fields through GetEle_Value and updates the record. With
 * action=del, DelCon removes the record and its related rows in one database call. Both edit and
 * delete end by redirecting to a list page.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using MelnoLia.Model;
using MelnoLia.BLL;
using MelnoLia.Config;
using System.Data.SqlClient;
using XYTool = MelnoLia.Utility.xytools;
using XYDB = MelnoLia.Utility.DbHelperSQL;


namespace MelnoLia.Web.Manage.content
{
    public class con_edit : MelnoLia.Web.UI.ManagePagebasic
    {
        #region 初始化数据
        private MelnoLia.BLL.dorbefen_FieldCon bll_FC = new MelnoLia.BLL.dorbefen_FieldCon();
        private MelnoLia.Model.dorbefen_FieldCon mdl_FC = new MelnoLia.Model.dorbefen_FieldCon();
        private MelnoLia.BLL.dorbefen_Tag bll_Tag = new MelnoLia.BLL.dorbefen_Tag();
        private MelnoLia.Model.dorbefen_Tag mdl_Tag = new MelnoLia.Model.dorbefen_Tag();
        private MelnoLia.BLL.dorbefen_Template bll_Tem = new MelnoLia.BLL.dorbefen_Template();
        /// <summary>
        /// Holds the markup built by GetTable_ and stays null until a record is loaded.
        /// </summary>
        public string FC_HTML;
        public string E_fiec_id = "";
        public string key_table = "";
        /// <summary>
        /// Overwritten with the record's CustomClassId when GetTable_ runs; otherwise it stays 1.
        /// </summary>
        public int key_id = 1;
        public int temc_extf_id = 0;
        public int Icount = 0;
        public string E_tags = "";
        public string E_seo_id = "";
        public string E_seo_keywords = "";
        public string E_seo_description = "";
        public string E_temc_id;
        public string E_temc_tem_id;
        public string E_temc_tem_con;
        public string E_fiec_dirname = "";
        public string E_fiec_htmlfile = "";
        public string E_eid;

        #endregion
        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] EditFidArr = { "fid" };
            string[] EditArr = { "action" };
            string[] FormArr = { "txt_tag", "hid_tag_id", "txt_seo_keywords", "txt_seo_description", "hid_seo_id", "hid_fiec_id" };
            string[] DmArr = { "kt", "ki" };
            // Loading needs a non-empty fid and no action in the URL, which keeps it apart from
            // the edit and delete requests.
            if (XYTool.url_exist(EditFidArr) && XYTool.url_get("fid") != "" && !XYTool.url_exist(EditArr))
            {
                E_fiec_id = XYTool.url_get("fid");
                GetTable_(Int32.Parse(E_fiec_id));
                Get_tem();
            }
            if ((XYTool.url_get("eid")!=null)&&(XYTool.url_get("eid")!=""))
            {
                E_eid = XYTool.url_get("eid");
            }
            //编辑数据

            if (XYTool.url_exist(EditArr) && XYTool.url_get("action") == "edit" && !XYTool.url_exist(EditFidArr))
            {
                // Edit requires action=edit and no fid in the URL; the record id then comes from
                // the posted hid_fiec_id field.
                EditCon_();
            }

            if (XYTool.url_exist(EditArr) && XYTool.url_get("action") == "del" && !XYTool.form_exist(FormArr))
            {
                // Delete takes fid from the URL and runs only when none of the edit form fields
                // were posted; a missing or non-numeric fid makes Int32.Parse throw.
                DelCon(Int32.Parse(XYTool.url_get("fid")));
            }
        }
        #endregion


        #region 内部调用
        /// <summary>
        /// 删除记录
        /// </summary>
        protected void DelCon(int fid)
        {
            var buildInfo = new MelnoLia.CMS.Build.BuildInfo().GetBuildInfo();
            // When the build settings have TaskAuto set to on, in any letter case, the build
            // helper looks the record up by fid before any of the rows below are deleted.
            if (buildInfo.TaskAuto.ToLower() == "on")
            {
                var buildFieldCon = new MelnoLia.CMS.Build.BuildFieldCon();
                var fieldCon = buildFieldCon.GetBuildFieldConModel(fid);
                buildFieldCon.DelFieldCon_Build(fieldCon);
            }
            string pvFilt = "DELETE FROM dorbefen_FieldCon_pv WHERE (fcp_con_id=@fid)";
            string seoSql = "DELETE FROM dorbefen_Seo WHERE (seo_key_table = 'dorbefen_FieldCon') AND (seo_key_id = @fid)";
            string tagsExtSql = "DELETE FROM dorbefen_TagRelExt WHERE (tagr_fiec_id = @fid)";
            string fieldConSql = "DELETE FROM dorbefen_FieldCon WHERE (fiec_id = @fid)";
            string temColSql = "DELETE FROM dorbefen_TemCol WHERE (temc_key_table='dorbefen_FieldCon') AND (temc_key_id = @fid)";
            // Each SQL text is a key mapped to its parameters, and the five texts differ, so no
            // Add collides. A Hashtable keeps no insertion order, so the order of these Add calls
            // sets nothing.
            Hashtable hash = new Hashtable();
            // Every statement gets its own @fid parameter because a SqlParameter can belong to
            // only one parameter collection at a time.
            SqlParameter[] seoParameter = { new SqlParameter("@fid", SqlDbType.Int, 4) };
            SqlParameter[] tagsExtSqlParameter = { new SqlParameter("@fid", SqlDbType.Int, 4) };
            SqlParameter[] fieldConSqlParameter = { new SqlParameter("@fid", SqlDbType.Int, 4) };
            SqlParameter[] temColSqlParameter = { new SqlParameter("@fid", SqlDbType.Int, 4) };
            SqlParameter[] pvSqlParameter = { new SqlParameter("@fid", SqlDbType.Int, 4) };
            seoParameter[0].Value = fid;
            tagsExtSqlParameter[0].Value = fid;
            fieldConSqlParameter[0].Value = fid;
            temColSqlParameter[0].Value = fid;
            pvSqlParameter[0].Value = fid;
            hash.Add(seoSql, seoParameter);
            hash.Add(tagsExtSql, tagsExtSqlParameter);
            hash.Add(fieldConSql, fieldConSqlParameter);
            hash.Add(temColSql, temColSqlParameter);
            hash.Add(pvFilt, pvSqlParameter);
            try
            {
                // All five deletes go to one helper call. The alert and redirect run only if the
                // call returns normally; an exception skips them and the catch below discards it.
                XYDB.ExecuteSqlTranWithIndentity(hash);
                // With a non-empty eid in the URL the user goes back to the extension content list
                // for that eid; otherwise to con_list, with kt and ki passed through.
                if (XYTool.url_exist(new string[]{"eid"}) && XYTool.url_get("eid") != "") 
                    XYTool.web_alert_new_url("已删除!", "../ext/extcon_list.aspx?eid=" + XYTool.url_get("eid"));
                else
                    XYTool.web_alert_new_url("已删除!", "con_list.aspx?kt=" + XYTool.url_get("kt") + "&ki=" + XYTool.url_get("ki"));
            }
            catch
            {
            }

        }
        /// <summary>
        /// 更新所有记录
        /// </summary>
        protected void EditCon_()
        {
            try
            {

                // Int32.Parse on hid_fiec_id, K_id or ExtfId throws on a missing or non-numeric
                // value, which skips both Update and the redirect.
                mdl_FC.fiec_ID = Int32.Parse(XYTool.form_get("hid_fiec_id"));
                // Slots 1 to 15 come from the hidden Hcon_ fields that GetTable_ writes; a slot
                // whose field was not posted gets an empty string.
                mdl_FC.fiec_Con1 = GetEle_Value(1);
                mdl_FC.fiec_Con2 = GetEle_Value(2);
                mdl_FC.fiec_Con3 = GetEle_Value(3);
                mdl_FC.fiec_Con4 = GetEle_Value(4);
                mdl_FC.fiec_Con5 = GetEle_Value(5);
                mdl_FC.fiec_Con6 = GetEle_Value(6);
                mdl_FC.fiec_Con7 = GetEle_Value(7);
                mdl_FC.fiec_Con8 = GetEle_Value(8);
                mdl_FC.fiec_Con9 = GetEle_Value(9);
                mdl_FC.fiec_Con10 = GetEle_Value(10);
                mdl_FC.fiec_Con11 = GetEle_Value(11);
                mdl_FC.fiec_Con12 = GetEle_Value(12);
                mdl_FC.fiec_Con13 = GetEle_Value(13);
                mdl_FC.fiec_Con14 = GetEle_Value(14);
                mdl_FC.fiec_Con15 = GetEle_Value(15);
                mdl_FC.fiec_Tags = XYTool.form_get("txt_tag"); //标签
                mdl_FC.CustomClassId = Int32.Parse(XYTool.form_get("K_id"));
                mdl_FC.fiec_Extf_Id = Int32.Parse(XYTool.form_get("ExtfId"));
                mdl_FC.fiec_HtmlFile = XYTool.form_get("txt_fiec_htmlfile");

                // The model is built only from posted values; nothing is read from the database
                // before the update.
                bll_FC.Update(mdl_FC);
                string[] FormArr = { "hid_eid" };
                // A non-empty posted hid_eid sends the user to the extension content list;
                // otherwise the user goes to the list for the posted K_table and K_id.
                if (XYTool.form_exist(FormArr)&&XYTool.form_get("hid_eid")!="")
                {
                    XYTool.web_alert_new_url("更新成功!", "../ext/extcon_list.aspx?eid=" + XYTool.form_get("hid_eid"));
                }
                else
                {
                    XYTool.web_alert_new_url("更新成功!", "con_list.aspx?kt=" + XYTool.form_get("K_table") + "&ki=" + XYTool.form_get("K_id"));
                }
                
            }
            catch   {
            }

        }
        /// <summary>
        /// eid获取当前元素值
        /// </summary>
        /// <returns></returns>
        public string GetEle_Value(int i)
        {
            // Returns the posted value of Hcon_ plus the number, so i = 4 reads Hcon_4; it returns
            // an empty string when that field is not in the form.
            string retVal = "";
            string EleField = "Hcon_" + i.ToString();
            string[] FormArr = { EleField };
            if (XYTool.form_exist(FormArr))
            {
                retVal = XYTool.form_get("Hcon_" + i.ToString());
            }
            return retVal;
        }
        /// <summary>
        /// 获取表格信息
        /// </summary>
        /// <param name="eid"></param>
        /// <returns></returns>
        protected void GetTable_(int fid)
        {
            StringBuilder strSql = new StringBuilder();
            // Joins the record to its extension field set by fiec_extf_id, and to that set's field
            // types by fief_extf_id; fid is an int, so only digits enter the WHERE text.
            strSql.Append("SELECT dorbefen_FieldCon.*, dorbefen_FieldFrom.*, dorbefen_ExtField.*, dorbefen_FieldCon.fiec_id AS Expr1");
            strSql.Append(" FROM         dorbefen_FieldCon INNER JOIN");
            strSql.Append("   dorbefen_ExtField ON dorbefen_FieldCon.fiec_extf_id = dorbefen_ExtField.extf_id INNER JOIN");
            strSql.Append(" dorbefen_FieldFrom ON dorbefen_ExtField.extf_id = dorbefen_FieldFrom.fief_extf_id");
            strSql.Append(" WHERE     (dorbefen_FieldCon.fiec_id = " + fid + ")");
            DataSet ds = XYDB.Query(strSql.ToString());
            StringBuilder str = new StringBuilder();
            for (int i = 1; i <= 15; i++)
            {
                // Only the first row is used, and a fid with no matching row makes Rows[0] throw.
                // A slot is shown only when its numbered extf_name column is non-empty.
                if (ds.Tables[0].Rows[0]["extf_name" + i].ToString() != "")
                {
                    string t = ds.Tables[0].Rows[0]["fief_type" + i].ToString();
                    // The stored value passes through JsToHtml before it is placed inside a
                    // single-quoted script argument.
                    string conValue = XYTool.JsToHtml(ds.Tables[0].Rows[0]["fiec_con" + i].ToString());
                    str.Append("<tr><td><div align='right'>" + ds.Tables[0].Rows[0]["extf_name" + i].ToString() + "</div></td>");
                    // Each shown slot calls Generator with its type, its number and its value, so
                    // slot 2 of type 3 gives Generator('3','2','...'). The Ele_ div and the empty
                    // Hcon_ hidden input with the same number sit beside it, and EditCon_ later
                    // reads Hcon_.
                    str.Append("<td><script>Generator('" + t + "','" + i + "','" + conValue + "');</script><div id='Ele_" + i + "' name='Ele_" + i + "'></div><input type='hidden' name='Hcon_" + i + "' id='Hcon_" + i + "'></td></tr>");
                }
            }
            // These values come from the same first row; CustomClassId becomes key_id, and a
            // non-numeric value in either parsed column throws.
            temc_extf_id = Int32.Parse(ds.Tables[0].Rows[0]["fiec_extf_id"].ToString());
            E_tags = ds.Tables[0].Rows[0]["fiec_tags"].ToString();
            key_table = ds.Tables[0].Rows[0]["fiec_key_table"].ToString();
            key_id = Int32.Parse(ds.Tables[0].Rows[0]["CustomClassId"].ToString());
            //相对目录
            E_fiec_dirname = ds.Tables[0].Rows[0]["fiec_dirname"].ToString();
            //相对文件名称
            E_fiec_htmlfile = ds.Tables[0].Rows[0]["fiec_htmlfile"].ToString();
            FC_HTML = str.ToString();
        }
        /// <summary>
        /// 获取模版
        /// </summary>
        protected void Get_tem()
        {
            // E_temc_tem_id goes through StringToInt with 0 as its fallback; tem_acon is copied
            // only when a template row matches, otherwise E_temc_tem_con keeps its previous value.
            DataSet ds = bll_Tem.GetList("tem_id=" + XYTool.StringToInt(E_temc_tem_id, 0));
            if (ds.Tables[0].Rows.Count > 0)
                E_temc_tem_con = ds.Tables[0].Rows[0]["tem_acon"].ToString();
        }
        #endregion
    }
}
