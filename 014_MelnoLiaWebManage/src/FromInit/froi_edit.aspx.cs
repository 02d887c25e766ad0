/*
 * Deletes a form initialization record on a first, non-postback request when action=del and fid
 * are both in the query string, then redirects to froi_list.aspx.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
namespace MelnoLia.Web.Manage.FromInit
{
    public partial class froi_edit : MelnoLia.Web.UI.ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_FromInit bll_FromInit = new MelnoLia.BLL.dorbefen_FromInit();
        MelnoLia.BLL.dorbefen_FieldFrom bll_FieldFrom = new MelnoLia.BLL.dorbefen_FieldFrom();
        MelnoLia.Model.dorbefen_FieldFrom mdl_FieldFrom = new MelnoLia.Model.dorbefen_FieldFrom();


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                string[] url_para = { "action" };
                string[] fidpara = { "fid" };
                if (xytools.url_exist(url_para) && xytools.url_exist(fidpara))
                {
                    if (xytools.url_get("action") == "del")
                    {
                        // fid must be numeric. int.Parse runs here, outside the try in
                        // DelFromInit, so a bad value throws from Page_Load.
                        DelFromInit(int.Parse(xytools.url_get("fid")));
                    }
                }

            }

        }
        /// <summary>
        /// 删除表单初始化
        /// </summary>
        /// <param name="fid"></param>
        protected void DelFromInit(int fid)
        {

            // The alert and redirect are inside the try, so when Delete throws, no message is
            // shown and the page renders as usual.
            try
            {
                bll_FromInit.Delete(fid);
                xytools.web_alert_new_url("已删除!", "froi_list.aspx");

            }
            catch
            {
            }

        }
    }
}
