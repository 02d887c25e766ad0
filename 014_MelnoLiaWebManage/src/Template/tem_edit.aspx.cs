/*
 * Handles the template admin actions through query and form values on the first request. It runs
 * the steps in order: a delete when action=del, then an update from posted fields when
 * action=edit, then loads the template named by tid into public strings. Each step checks its own
 * parameters, so one request can run more than one of them. GetConTable builds the stored ConTable
 * value from the posted table and the optional extension id.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelnoLia.BLL;
using MelnoLia.Utility;
using MelnoLia.Model;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.template
{
    public class tem_edit : ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_Template bll_DT = new MelnoLia.BLL.dorbefen_Template();
        MelnoLia.Model.dorbefen_Template mdl_DT = new MelnoLia.Model.dorbefen_Template();
        /// <summary>
        /// These stay null unless GetTem finds a row for the tid in the query string.
        /// </summary>
        public string E_tem_acon, E_tem_FilePath,E_tem_id,E_tem_ConTable,E_tem_type;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // These are parameter-name lists for the url_exist and form_exist checks below;
                // url_par_1 holds the five form fields the edit step needs.
                string[] url_par = new string[1] { "tid"};
                string[] url_par_1 = new string[5] { "txt_tem_acon","txt_tem_FilePath","hid_tem_id","hid_o_table","sel_tem_type" };
                string[] url_par_2 = new string[1] { "action" };
                if (xytools.url_exist(url_par_2) == true)
                {
                    if (xytools.url_get("action") == "del")
                    {
                        if (xytools.url_exist(url_par) == true)
                        {
                            try
                            {
                                // The stored file is deleted before the row. If the file delete
                                // throws, the empty catch skips the row delete, so the record is
                                // kept and no message is shown.
                                mdl_DT = bll_DT.GetModel(int.Parse(xytools.url_get("tid").ToString()));
                                string fname = mdl_DT.tem_FilePath.ToString();
                                System.IO.File.Delete(Server.MapPath(fname));
                                bll_DT.Delete(int.Parse(xytools.url_get("tid").ToString()));
                                xytools.web_alert_new_url("删除成功!", "tem_list.aspx");
                            }
                            catch
                            { }
                        }
                    }
                }
                if (xytools.url_exist(url_par_2) == true)
                {
                    if (xytools.url_get("action") == "edit")
                    {
                        if (xytools.form_exist(url_par_1) == true)
                        {
                            // This int.Parse runs outside the try block, so a non-numeric
                            // hid_tem_id throws out of Page_Load.
                            mdl_DT.tem_ID = int.Parse(xytools.form_get("hid_tem_id"));
                            mdl_DT.tem_Acon = xytools.form_get("txt_tem_acon");
                            mdl_DT.tem_FilePath = xytools.form_get("txt_tem_FilePath");
                            // sel_temc_extf_id is not in the url_par_1 check, so it may be missing
                            // or empty; GetConTable then keeps only the table name.
                            mdl_DT.tem_ConTable = GetConTable(xytools.form_get("hid_o_table"), xytools.form_get("sel_temc_extf_id"));
                            mdl_DT.tem_Type = int.Parse(xytools.form_get("sel_tem_type"));
                            try
                            {
                                bll_DT.Update(mdl_DT);
                                xytools.web_alert_new_url("已修改","tem_list.aspx");                               
                                
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                // This also runs after an edit, so the form shows the stored values again if the
                // alert does not end the request.
                if (xytools.url_exist(url_par) == true)
                {
                    if (xytools.url_get("tid") != "")
                    {
                        GetTem();
                    }
                }
            }
        }
        /// <summary>
        /// Parsing tid to an int keeps the filter numeric; for example, tid=7 gives the filter
        /// "tem_id=7". Only the first matching row is read.
        /// </summary>
        protected void GetTem()
        {
            DataSet ds_tem = bll_DT.GetList("tem_id=" + int.Parse(xytools.url_get("tid")));
            if (ds_tem.Tables[0].Rows.Count > 0)
            {
                E_tem_id = ds_tem.Tables[0].Rows[0]["tem_ID"].ToString();
                E_tem_acon = ds_tem.Tables[0].Rows[0]["tem_Acon"].ToString();
                E_tem_FilePath = ds_tem.Tables[0].Rows[0]["tem_FilePath"].ToString();

                E_tem_ConTable = ds_tem.Tables[0].Rows[0]["tem_ConTable"].ToString();
                E_tem_type = ds_tem.Tables[0].Rows[0]["tem_Type"].ToString();


            }
        }

        /// <summary>
        /// Appends the extension id after a comma only when it is non-empty and not "0". For
        /// example, ("news","3") gives "news,3", while ("news","0") and ("news","") both give
        /// "news".
        /// </summary>
        protected string GetConTable(string contable, string extid)
        {
            if (!string.IsNullOrEmpty(extid) && extid != "0")
            {
                return contable + "," + extid;
            }
            else
            {
                return contable;
            }
        }
    }
}
