/*
 * Backs an admin page that edits or deletes one photo album, a dorbefen_PhotoClass record.
 * Page_Load picks a branch from the action query value. With no posted form fields it loads the
 * album named by pcid into public strings for display. action=edit saves the posted fields through
 * UpPhoto, and action=del removes the album and its photos through DelPhoto. After a save or
 * delete it alerts and redirects to a return address that passes IsLocalUrl, otherwise to
 * photo.aspx.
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
using MelnoLia.Config;
using MelnoLia.Web.UI;
using MelnoLia.BLL;
using MelnoLia.Model;
namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class photo_edit : ManagePagebasic
    {
        private MelnoLia.BLL.dorbefen_PhotoClass bll_photoclass = new MelnoLia.BLL.dorbefen_PhotoClass();
        /// <summary>
        /// Overwritten by InitLoad with the fetched record, which may be null, or filled field by
        /// field in UpPhoto before Update.
        /// </summary>
        private MelnoLia.Model.dorbefen_PhotoClass model_photoclass = new MelnoLia.Model.dorbefen_PhotoClass();
        private MelnoLia.BLL.dorbefen_CustomClass bll_customclass = new MelnoLia.BLL.dorbefen_CustomClass();
        private MelnoLia.BLL.dorbefen_Photo bll_photo = new MelnoLia.BLL.dorbefen_Photo();

        /// <summary>
        /// Display values filled by InitLoad; when no record is loaded they stay null, except
        /// str_cc_id and from_url, which start empty.
        /// </summary>
        public string str_cname;
        public string str_cc_id = string.Empty;
        public string str_pc_ID;
        public string str_pc_title;
        public string str_pc_con;
        public string str_pc_tiwen;
        public string str_pc_huida;
        public string str_pc_pic;
        public string str_pc_ato;

        public string str_pc_key_table;
        public string str_pc_uid;
        /// <summary>
        /// Return address for the edit form, set only when a from value in the URL passes
        /// IsLocalUrl.
        /// </summary>
        public string from_url = string.Empty;



        protected void Page_Load(object sender, EventArgs e)
        {
            String[] url_action = { "action" };
            String[] url_pcid = { "pcid" };

            String[] form_action = { "hid_cc_id", "from_url", "txt_pc_title", "txt_pc_con", "hid_pc_ID", "hid_pc_uid", "hid_pc_key_table", "hid_pc_ato" };
            String[] url_from = { "from" };
            String[] url_backurl = { "from_url" };

            //编辑
            if (xytools.url_existNoData(url_action) && !xytools.form_exist(form_action))
            {
                // Any action value with absent form fields loads the record, so a del request also
                // runs InitLoad before the delete block below.
                if (xytools.url_existNoData(url_pcid))
                {
                    //初始化
                    InitLoad(int.Parse(xytools.url_get("pcid")));
                    //是否有返回url
                    if (xytools.url_existNoData(url_from))
                    {
                        // Takes everything after the first from= in the decoded current URL, so a
                        // return address keeps its own query: ...?pcid=5&from=photo.aspx?page=2
                        // gives photo.aspx?page=2.
                        string _return_url = Regex.Match("@" + Server.UrlDecode(xyurl.GetCurrURL()), "(?<=from=).+").Value.ToString();
                        if (IsLocalUrl(_return_url))
                        {
                            from_url = _return_url;
                        }
                    }
                }
            }
            //修改
            if (xytools.url_existNoData(url_action) && xytools.url_get("action") == "edit")
            {
                if (xytools.form_exist(form_action))
                {
                    // UpPhoto returns 1 only when Update finished without throwing.
                    int n_isupdate = this.UpPhoto();
                    //是否有来源
                    if (n_isupdate > 0)
                    {
                        // The posted from_url comes from the form rather than from the field set
                        // on load, so it is checked with IsLocalUrl again before use.
                        if (xytools.form_existNoData(url_backurl) && IsLocalUrl(xytools.form_get("from_url")))
                        {
                            xytools.web_alert_new_url("更新已完成!", xytools.form_get("from_url"));
                        }
                        else
                        {
                            xytools.web_alert_new_url("更新完成!", "photo.aspx");
                        }
                    }
                    else
                    {
                        xytools.web_alert("更新失败!");
                    }
                }
            }

            //删除
            if (xytools.url_existNoData(url_action) && xytools.url_get("action") == "del")
            {
                if (xytools.url_existNoData(url_pcid))
                {
                    int n = this.DelPhoto(int.Parse(xytools.url_get("pcid")));
                    // A failed delete shows no message and does not redirect.
                    if (n > 0)
                    {
                        if (xytools.url_existNoData(url_from) && IsLocalUrl(xytools.url_get("from")))
                        {
                            xytools.web_alert_new_url("相册已删除!所属图片也已删除!", xytools.url_get("from"));
                        }
                        else
                        {
                            xytools.web_alert_new_url("相册已删除!所属图片也已删除!", "photo.aspx");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the posted fields into model_photoclass and saves it. The int.Parse calls run
        /// outside the try, so a non-numeric hidden id throws to the caller; only an exception from
        /// Update becomes a 0 return.
        /// </summary>
        protected int UpPhoto()
        {
            model_photoclass.CustomClassId = int.Parse(xytools.form_get("hid_cc_id"));
            model_photoclass.pc_ID = int.Parse(xytools.form_get("hid_pc_ID"));
            model_photoclass.pc_Title = xytools.form_get("txt_pc_title");
            model_photoclass.pc_Con = xytools.form_get("txt_pc_con");
            model_photoclass.pc_Pas_TiWen = xytools.form_get("txt_pc_tiwen");
            model_photoclass.pc_Pas_HuiDa = xytools.form_get("txt_pc_huida");
            model_photoclass.pc_Pic = xytools.form_get("hid_pc_pic");
            model_photoclass.pc_Ato = xytools.form_get("hid_pc_ato");
            model_photoclass.pc_Uid = int.Parse(xytools.form_get("hid_pc_uid"));

            int n = 0;
            try
            {
                bll_photoclass.Update(model_photoclass);
                n = 1;
            }
            catch
            {
            }
            return n;
        }

        /// <summary>
        /// Fetches the album by id and copies it into the display strings; a null result leaves
        /// them unchanged. str_cname is looked up from the album's custom class id.
        /// </summary>
        protected void InitLoad(int pcid)
        {
            model_photoclass = bll_photoclass.GetModel(pcid);
            if (model_photoclass != null)
            {
                str_cc_id = model_photoclass.CustomClassId.ToString();
                str_pc_ID = model_photoclass.pc_ID.ToString();
                str_pc_title = model_photoclass.pc_Title;
                str_pc_con = model_photoclass.pc_Con;
                str_pc_tiwen = model_photoclass.pc_Pas_TiWen;
                str_pc_huida = model_photoclass.pc_Pas_HuiDa;
                str_pc_pic = model_photoclass.pc_Pic;
                str_pc_ato = model_photoclass.pc_Ato;
                str_pc_uid = model_photoclass.pc_Uid.ToString();

                str_cname = bll_customclass.GetCnameBycid(int.Parse(model_photoclass.CustomClassId.ToString()));
            }
        }

        /// <summary>
        /// Deletes the album first, then its photos. If the first call throws, the photos are kept;
        /// if the second throws, the album is already gone yet 0 is returned.
        /// </summary>
        protected int DelPhoto(int pcid)
        {
            int n = 0;
            try
            {
                bll_photoclass.Delete(pcid);
                bll_photo.DeleteByPcid(pcid);
                n = 1;
            }
            catch
            {
            }
            return n;
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            foreach (char c in url)
            {
                if (char.IsControl(c))
                {
                    return false;
                }
            }
            // Trimming comes after the control-character scan, so leading spaces cannot hide a
            // two-slash prefix.
            string s = url.Trim();
            if (s.Length > 1 && (s[0] == '/' || s[0] == '\\') && (s[1] == '/' || s[1] == '\\'))
            {
                return false;
            }
            // With no separator the whole string is the head; with one at index 0, as in /a:b, the
            // head is empty and the address passes.
            int end = s.IndexOfAny(new[] { '/', '\\', '?', '#' });
            string head = end < 0 ? s : s.Substring(0, end);
            return head.IndexOf(':') < 0;
        }
    }
}
