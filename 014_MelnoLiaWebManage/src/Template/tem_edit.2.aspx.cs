/*
 * Deletes, updates and shows dorbefen_Template rows, all on the first request only. action=del
 * with a tid removes the template file and then the row, then redirects. action=edit updates the
 * row from posted fields, but only when all five are present. Whenever a non-empty tid is present,
 * GetTem loads that row into the public E_ fields for display.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MelnoLia.Web.UI;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Config;
namespace MelnoLia.Web.Manage.template
{
    public class tem_edit : ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_Template bll_DT = new MelnoLia.BLL.dorbefen_Template();
        MelnoLia.Model.dorbefen_Template mdl_DT = new MelnoLia.Model.dorbefen_Template();
        MelnoLia.BLL.dorbefen_ExtField bll_ExtF = new MelnoLia.BLL.dorbefen_ExtField();


        /// <summary>
        /// Text copies of the loaded row, filled by GetTem.
        /// </summary>
        public string E_tem_acon;
        public string E_tem_FilePath;
        public string E_tem_id;
        public string E_tem_ConTable;
        public string E_tem_type;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string[] tid ={ "tid" };
                string[] action ={ "action" };
                string[] feildarry ={
                    
                   "txt_tem_acon","txt_tem_FilePath","hid_tem_id","hid_o_table","sel_tem_type"};
                string old_FilePath;
                #region//删除
                //删除

                if (xytools.url_exist(action) && xytools.url_get("action") == "del" && xytools.url_exist(tid))
                {
                    try
                    {
                        // The physical file is deleted before the row. If File.Delete throws, for
                        // example on a bad path, the row is kept, and the catch swallows the error
                        // with no message. A missing file raises no error from File.Delete.
                        mdl_DT = bll_DT.GetModel(int.Parse(xytools.url_get("tid").ToString()));
                        old_FilePath=mdl_DT.tem_FilePath.ToString();
                        System.IO.File.Delete(Server.MapPath(old_FilePath));
                        bll_DT.Delete(int.Parse(xytools.url_get("tid").ToString()));
                        xytools.web_alert_new_url("删除成功!","tem_list.aspx");
                    }
                    catch
                    {
                    }
                } 
                #endregion
                #region //修改
                //修改数据
                if (xytools.url_exist(action) && xytools.url_get("action") == "edit")
                {
                    // All five posted names must exist. hid_tem_id and sel_tem_type must parse as
                    // ints, otherwise the parse throws before the try.
                    if (xytools.form_exist(feildarry))
                    {
                        mdl_DT.tem_ID = int.Parse(xytools.form_get("hid_tem_id"));
                        mdl_DT.tem_Acon = xytools.form_get("txt_tem_acon");
                        mdl_DT.tem_FilePath = xytools.form_get("txt_tem_FilePath");
                        mdl_DT.tem_ConTable = xytools.form_get("hid_o_table");
                        mdl_DT.tem_Type = int.Parse(xytools.form_get("sel_tem_type"));
                        try
                        {
                            // If Update throws, the catch ends the branch with no alert or
                            // redirect.
                            bll_DT.Update(mdl_DT);
                            xytools.web_alert_new_url("已修改", "tem_list.aspx");
                        }
                        catch
                        {
                        }
                    }
                } 
                #endregion
                //显示和编辑模板
                if(xytools.url_exist(tid) && xytools.url_get("tid") != ""){
                    this.GetTem();
                }
            }


        }

        #region//显示编辑
        protected void GetTem()
        {
            // The int.Parse result is what goes into the filter, so only digits follow tem_id=.
            // Only the first returned row is read.
            DataSet ds = bll_DT.GetList("tem_id=" + int.Parse(xytools.url_get("tid")));
            if (ds.Tables[0].Rows.Count > 0)
            {
                this.E_tem_id = ds.Tables[0].Rows[0]["tem_ID"].ToString();
                this.E_tem_acon = ds.Tables[0].Rows[0]["tem_Acon"].ToString();
                this.E_tem_FilePath = ds.Tables[0].Rows[0]["tem_FilePath"].ToString();
                this.E_tem_ConTable = ds.Tables[0].Rows[0]["tem_ConTable"].ToString();
                this.E_tem_type = ds.Tables[0].Rows[0]["tem_Type"].ToString();
              
            } 
        }
        #endregion

    }
}
