/*
 * Deletes one extension field and the rows tied to it when the URL carries an eid and action=del.
 * Five DELETE statements are joined into one batch, stored as a Hashtable key with the @eid
 * parameter as its value, and run through DbHelperSQL. On success the user is sent back to
 * ext_type.aspx.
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
using MelnoLia.Utility;
using System.Data.SqlClient;
namespace MelnoLia.Web.Manage.ext
{
    public class del_ext : MelnoLia.Web.UI.ManagePagebasic
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] str_url_eid = {
                                   "eid"
                               };
            string[] str_url_dle = {
                                   "action"
                               };
            // Both keys must be present and action must equal "del" exactly; otherwise the page
            // does nothing.
            if (xytools.url_exist(str_url_eid) && xytools.url_exist(str_url_dle)
             && xytools.url_get("action") == "del")
            {
                try
                {
                    // A non-numeric eid throws FormatException, a SystemException, so it reaches
                    // the catch below.
                    int EID = int.Parse(xytools.url_get("eid"));
                    // The dorbefen_FieldCon_pv rows go first because their subquery needs the
                    // dorbefen_FieldCon rows that are deleted next; the ExtField row itself is
                    // removed last.
                    string DEL_SQL1 = "DELETE FROM dorbefen_FieldCon_pv WHERE fcp_con_id in (select dorbefen_FieldCon.fiec_id from dorbefen_FieldCon where dorbefen_FieldCon.fiec_extf_id=@eid)";
               string DEL_SQL2 = "DELETE FROM dorbefen_FieldCon WHERE (fiec_extf_id =@eid)";
               string DEL_SQL3 = "DELETE FROM dorbefen_TemCol WHERE (temc_extf_id =@eid)";
               string DEL_SQL4 = "DELETE FROM dorbefen_FieldFrom WHERE  (fief_extf_id =@eid)";
               string DEL_SQL5 = "DELETE FROM dorbefen_ExtField WHERE (extf_id =@eid)";
                    SqlParameter[] parameters1 = {
      new SqlParameter("@eid", SqlDbType.Int,4)                   };
             
                    parameters1[0].Value = EID;
                    Hashtable ht = new Hashtable();
                    // The whole batch is one key, so every statement shares the single @eid
                    // parameter.
                    ht.Add(DEL_SQL1 + ";" + DEL_SQL2 + ";" + DEL_SQL3 + ";" + DEL_SQL4 + ";" + DEL_SQL5, parameters1);
                    DbHelperSQL.ExecuteSqlTranWithIndentity(ht);
                    xytools.web_alert_new_url("删除成功!", "ext_type.aspx");

                }
                catch (System.SystemException ex)
                {

                    // The full exception text is written into the response instead of an alert.
                    this.Response.Write(ex.ToString());
                }

            }
        }
    }
}
