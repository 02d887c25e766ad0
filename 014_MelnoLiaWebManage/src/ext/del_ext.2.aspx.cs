/*
 * Deletes an extension field and every row that refers to it when action=del and eid are both in
 * the query string. Five DELETE statements, each with its own @eid parameter, go to DbHelperSQL in
 * one call. They run child rows first: field values, field contents, template links, form fields,
 * then the extension field itself. OrderedHashtable keeps that insertion order, which a plain
 * Hashtable would not. On success the user goes to ext_type.aspx, and a SystemException writes its
 * text to the response.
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
using System.Data.SqlClient;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
namespace MelnoLia.Web.Manage.ext
{
    public partial class del_ext : MelnoLia.Web.UI.ManagePagebasic
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] str_url = { "eid" };
            string[] str_action = { "action" };
            if (xytools.url_exist(str_url) && xytools.url_exist(str_action))
            {
                if (xytools.url_get("action") == "del")
                {
                    try
                    {
                        int eid = int.Parse(xytools.url_get("eid"));
                        //扩转字段关联删除
                        // 删除信息字段值
                        string strSql0 = "DELETE FROM dorbefen_FieldCon_pv WHERE fcp_con_id in (select dorbefen_FieldCon.fiec_id from dorbefen_FieldCon where dorbefen_FieldCon.fiec_extf_id=@eid)";


                        // 删除信息字段
                        string strSql1 = @"DELETE FROM dorbefen_FieldCon WHERE (fiec_extf_id =@eid)";
                        //删除内容模型关联
                        string strSql2 = @"DELETE FROM dorbefen_TemCol WHERE (temc_extf_id =@eid)";
                        // 删除表单字段（信息扩展字段）
                        string strSql3 = @"DELETE FROM dorbefen_FieldFrom WHERE  (fief_extf_id =@eid)";
                        // 删除扩展字段
                        string strSql4 = @"DELETE FROM dorbefen_ExtField WHERE (extf_id =@eid)";

                        // Each statement gets its own parameter array, because one SqlParameter
                        // can belong to only one SqlParameterCollection at a time.
                        SqlParameter[] param0 = {
                                        new SqlParameter("@eid",SqlDbType.Int,4)};
                        SqlParameter[] param1 = {
                                        new SqlParameter("@eid",SqlDbType.Int,4)};
                        SqlParameter[] param2 = {
                                        new SqlParameter("@eid",SqlDbType.Int,4)};
                        SqlParameter[] param3 = { 
                                        new SqlParameter("@eid",SqlDbType.Int,4)};
                        SqlParameter[] param4 = {
                                        new SqlParameter("@eid",SqlDbType.Int,4)};

                        param0[0].Value = eid;


                        param1[0].Value = eid;


                        param2[0].Value = eid;


                        param3[0].Value = eid;


                        param4[0].Value = eid;



                        // The keys are the SQL texts, so adding the same statement twice would
                        // throw on Add.
                        Hashtable ht = new OrderedHashtable();
                        ht.Add(strSql0, param0);
                        ht.Add(strSql1, param1);
                        ht.Add(strSql2, param2);
                        ht.Add(strSql3, param3);
                        ht.Add(strSql4, param4);
                        // The statements are handed over in the order they were added, so each
                        // table is cleared before the table its rows refer to.
                        DbHelperSQL.ExecuteSqlTranWithIndentity(ht);


                        xytools.web_alert_new_url("删除成功!", "ext_type.aspx");

                    }
                    catch (SystemException ee)
                    {
                        // A bad eid makes int.Parse throw a FormatException, which is also a
                        // SystemException, so it is reported the same way.
                        Response.Write(ee.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Hashtable enumerates in hash order. This subclass also stores each pair in a
        /// ListDictionary and enumerates that instead, which gives insertion order. Only Add keeps
        /// the two stores in step, so entries must go in through Add.
        /// </summary>
        private class OrderedHashtable : Hashtable
        {
            private readonly System.Collections.Specialized.ListDictionary order = new System.Collections.Specialized.ListDictionary();

            public override void Add(object key, object value)
            {
                base.Add(key, value);
                order.Add(key, value);
            }

            public override IDictionaryEnumerator GetEnumerator()
            {
                return order.GetEnumerator();
            }
        }
    }
}
