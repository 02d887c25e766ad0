/*
 * Edits, deletes and displays one friend link. On a first-time request Page_Load runs three
 * separate checks in order. With action=del and a fid, that link is deleted. With action=edit and
 * every expected form key present, the posted values are saved. Any non-empty fid loads the link
 * into the public E_ strings for the form. The first two redirect to fri_list.aspx after success,
 * and an exception in either is swallowed without a message.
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
using MelnoLia.CMS;
using MelnoLia.Model;


namespace MelnoLia.Web.Manage.friend
{
    public class fri_edit : MelnoLia.Web.UI.ManagePagebasic
    {
        MelnoLia.BLL.dorbefen_FriLink bll_DF = new BLL.dorbefen_FriLink();
        dorbefen_FriLink mdl_DF = new dorbefen_FriLink();
        public string  E_sitename;
        public string E_fri_url;
        public string E_fri_images;
        public string E_fri_unlock;
        public string E_fri_sort;
        public string E_fri_id;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack )
            {
                string[] url_NoEmpty = new string[] { "fid" }; //必须存在的url变量
                string[] url_NoEmpty2 = new string[] { "action" }; 
                // Checked with form_exist, so these keys must be present but may be blank; a blank
                // id or sort value then fails to parse.
                string[] frm_NoEmpty2=new string[]{"txt_sitename","txt_fri_url","fri_images","ch_fri_unlock","txt_fri_sort","hid_fri_id"};   //必须存在的表单项变量
                if (xytools.url_exist(url_NoEmpty2) && xytools.url_get("action") == "del" &&xytools.url_exist(url_NoEmpty))//del
                {
                    try
                    {
                        bll_DF.Delete(int.Parse(xytools.url_get("fid").ToString()));
                        xytools.web_alert_new_url("删除成功!","fri_list.aspx");
                    }
                    catch
                    { }
                }
                if (xytools.url_exist(url_NoEmpty2) && xytools.url_get("action") == "edit" && xytools.form_exist(frm_NoEmpty2))//update
                {
                    // These parses run outside the try, so a bad id or sort value is not caught.
                    mdl_DF.fri_ID =int.Parse( xytools.form_get("hid_fri_id").ToString());
                    mdl_DF.fri_SiteName = xytools.form_get("txt_sitename");
                    mdl_DF.fri_Url =xytools.form_get("txt_fri_url");
                    mdl_DF.fri_Images =xytools.form_get("fri_images");
                    // The checkbox value is stored as text, not parsed to a boolean.
                    mdl_DF.fri_UnLock =xytools.form_get("ch_fri_unlock");
                    mdl_DF.fri_Sort = int.Parse(xytools.form_get("txt_fri_sort"));
                    try
                    {
                        bll_DF.Update(mdl_DF);
                        xytools.web_alert_new_url("已更新!", "fri_list.aspx");
                    }
                    catch
                    { }
                    finally
                    { }
                }
                // Runs even after the delete or update branch, because the three checks do not
                // exclude each other.
                if (xytools.url_exist(url_NoEmpty) && xytools.url_get("fid") != "")
                {
                    GetFri(int.Parse( xytools.url_get("fid")));
                }
            }
        }
        protected void GetFri(int fid)
        {
            // fid is an int, so the filter is a plain number; the display fields stay null when no
            // row matches.
            DataSet ds = bll_DF.GetList("fri_id=" + fid);
            if(ds.Tables [0].Rows.Count>0)
            {
                E_fri_id = ds.Tables[0].Rows[0]["fri_id"].ToString();
                E_sitename = ds.Tables[0].Rows[0]["fri_sitename"].ToString();
                E_fri_url = ds.Tables[0].Rows[0]["fri_url"].ToString();
                E_fri_images = ds.Tables[0].Rows[0]["fri_images"].ToString();
                E_fri_unlock = ds.Tables[0].Rows[0]["fri_unlock"].ToString();
                E_fri_sort = ds.Tables[0].Rows[0]["fri_sort"].ToString();
            }
        }
    }
}
