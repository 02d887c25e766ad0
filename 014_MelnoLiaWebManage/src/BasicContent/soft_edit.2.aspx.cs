/*
 * Edits or deletes one software entry, choosing by the action query value and by whether the edit
 * form was posted. action=edit with all form fields present saves the post through UpSoft, then
 * redirects to the posted from_url or to soft.aspx. An edit action without the form loads the
 * record for sid into public string fields for the markup. action=del removes the record for sid
 * and redirects to the from value or soft.aspx. UpSoft and DelSoft return 1 on success and 0 when
 * the business call throws.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;

namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class soft_edit : MelnoLia.Web.UI.ManagePagebasic
    {

        MelnoLia.BLL.dorbefen_Soft bll_soft = new MelnoLia.BLL.dorbefen_Soft();
        MelnoLia.Model.dorbefen_Soft model_soft = new MelnoLia.Model.dorbefen_Soft();
        MelnoLia.BLL.dorbefen_CustomClass bll_customclass = new MelnoLia.BLL.dorbefen_CustomClass();

        public string from_url = String.Empty;
        /// <summary>
        /// These strings are filled only by InintLoad and are rendered by the edit form.
        /// </summary>
        public string str_cname, str_cc_id, str_s_id, str_s_name, str_s_con, str_s_demo_url, str_s_size,
             str_s_uptime, str_s_lanage, str_s_type, str_s_linkman, str_s_developer, str_s_os;

        protected void Page_Load(object sender, EventArgs e)
        {
            string[] str_url = { "action" };
            string[] s_url = { "sid" };
            string[] sort_formkey = { "txt_s_name", "txt_s_con", "txt_s_demo_url", "txt_s_size", "txt_s_uptime", "hid_s_lanage", "hid_s_type", "txt_s_linkman", "txt_s_developer", "txt_s_os" };
            // This local array hides the public from_url field inside Page_Load, so this.from_url
            // is needed to set the field.
            string[] from_url = { "from" };
            string[] url_from_url = { "from_url" };

            // The form_exist check tells a submitted edit apart from the first display of the edit
            // form.
            if (xytools.url_existNoData(str_url) && xytools.url_get("action") == "edit" && xytools.form_exist(sort_formkey))
            {
                int ss = UpSoft();

                if (ss > 0)
                {
                    if (xytools.form_existNoData(url_from_url))
                    {
                        xytools.web_alert_new_url("已更新!", xytools.form_get("from_url"));
                    }
                    else
                    {
                        xytools.web_alert_new_url("已更新!", "soft.aspx");
                    }
                }
                else
                {
                    xytools.web_alert("更新失败!");
                }


            }
            // This branch runs only when the edit fields were not posted, so a save and a form
            // load never happen in the same request.
            if (xytools.url_existNoData(str_url) && xyStringClass.StringIsExistIN(xytools.url_get("action"), "edit") && !xytools.form_exist(sort_formkey))
            {
                    if (xytools.url_existNoData(from_url))
                    {
                       // Takes everything after the first from= in the decoded current URL, so a
                       // return URL with its own query string is kept whole. For example,
                       // ...?sid=3&from=soft.aspx?page=2 gives soft.aspx?page=2.
                       string MC = Regex.Match("@" + Server.UrlDecode(xyurl.GetCurrURL()), @"(?<=from=).+").Value.ToString();
                       this.from_url = MC;
                    }
                    // sid must be present and numeric, or int.Parse throws.
                    InintLoad(int.Parse(xytools.url_get("sid").ToString()));
                
            }
            if (xytools.DataIsNoNull(str_url) && xytools.url_get("action") == "del")
            {
                if (xytools.url_existNoData(s_url))
                {
                    // When the delete fails, no message is shown and the page renders as usual.
                    int ss = DelSoft(int.Parse(xytools.url_get("sid")));

                    if (ss > 0)
                    {
                        if (xytools.url_existNoData(from_url))
                        {
                            xytools.web_alert_new_url("已删除!", xytools.url_get("from"));
                        }
                        else
                        {
                            xytools.web_alert_new_url("已删除!", "soft.aspx");
                        }
                    }

                }
            }


        }




        //更新
        protected int UpSoft()
        {
            // hid_s_id and txt_s_uptime are parsed before the try, so bad values throw out of
            // UpSoft instead of returning 0.
            model_soft.s_ID = int.Parse(xytools.form_get("hid_s_id"));
            model_soft.s_Title = xytools.form_get("txt_s_name");
            model_soft.s_Con = xytools.form_get("txt_s_con");
            model_soft.s_Demo_Url = xytools.form_get("txt_s_demo_url");
            model_soft.s_Size = xytools.form_get("txt_s_size");
            model_soft.s_UpDateTime = DateTime.Parse(xytools.form_get("txt_s_uptime"));
            model_soft.s_Lanage = xytools.form_get("hid_s_lanage");
            model_soft.s_Type = xytools.form_get("hid_s_type");
            model_soft.s_Linkman = xytools.form_get("txt_s_linkman");
            model_soft.s_Developer = xytools.form_get("txt_s_developer");
            model_soft.s_Os = xytools.form_get("txt_s_os");

            int ssssss = 0;
            try
            {

                // Update's return value is not read. Success means only that no exception was
                // thrown.
                bll_soft.Update(model_soft);
                ssssss = 1;

            }
            catch
            {

            }


            return ssssss;
        }


        //读取软件信息
        protected void InintLoad(int sid)
        {
            // GetModel's result replaces the field. When it is null, all the string fields stay
            // null.
            model_soft = bll_soft.GetModel(sid);
            if (model_soft != null)
            {
                this.str_s_id = model_soft.s_ID.ToString();
                this.str_s_name = model_soft.s_Title;
                this.str_s_con = model_soft.s_Con;
                this.str_s_demo_url = model_soft.s_Demo_Url;
                this.str_s_size = model_soft.s_Size;
                this.str_s_uptime = model_soft.s_UpDateTime.ToString();
                this.str_s_lanage = model_soft.s_Lanage;
                this.str_s_type = model_soft.s_Type;
                this.str_s_linkman = model_soft.s_Linkman;
                this.str_s_developer = model_soft.s_Developer;
                this.str_s_os = model_soft.s_Os;
                // The class name is looked up separately, from the record's CustomClassId.
                this.str_cname = bll_customclass.GetCnameBycid(int.Parse(model_soft.CustomClassId.ToString()));
            }
          

        }

        //删除软件
        protected int DelSoft(int sid)
        {
            // Returns 1 if Delete throws nothing, otherwise 0.
            int ss = 0;
            try
            {
                bll_soft.Delete(sid);
                ss = 1;
            }
            catch
            {

            }
            finally
            {
                 
            }
            return ss;
        }


    }
}
