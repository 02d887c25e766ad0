/*
 * Edits and deletes rows of dorbefen_Video from query-string and form values. Page_Load checks
 * three independent blocks in order: save an edit, fill the edit form, and delete. Each block is
 * chosen by the action key and by whether the edit form fields are present. Saving reads the
 * posted fields into model_video and calls Update. Filling the form loads the row and copies it
 * into the public str_ fields. Deleting calls Delete. Redirect targets taken from from or from_url
 * go through LocalUrl, which falls back to video.aspx.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.basiccontent
{
    public class video_edit : ManagePagebasic
    {
        /// <summary>
        /// Both save and load use the same model_video instance. InitLoad replaces it with the row
        /// returned by GetModel.
        /// </summary>
        MelnoLia.BLL.dorbefen_Video bll_video = new MelnoLia.BLL.dorbefen_Video();
        MelnoLia.Model.dorbefen_Video model_video = new MelnoLia.Model.dorbefen_Video();
        MelnoLia.BLL.dorbefen_CustomClass bll_customclass = new MelnoLia.BLL.dorbefen_CustomClass();

        public string str_cname;
        public string str_v_pic;
        public string str_v_url ;
        /// <summary>
        /// str_v_id to str_v_uid hold the loaded row as text. str_v_key_id carries the
        /// CustomClassId, and str_cname carries the name returned for it by GetCnameBycid.
        /// </summary>
        public string str_v_id;
        public string str_v_title;
        public string str_v_con;
        public string str_v_key_id = string.Empty;
        public string str_v_key_table;
        public string str_v_ato;
        public string str_v_uid;
        public string from_url = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] action ={"action" };
            string[] vid = { "vid" };
            string[] feildarry ={
                                  "hid_v_id","hid_cc_id","from_url","hid_v_pic","hid_v_url","txt_v_title","txt_v_con",
                                   "hid_v_key_id","hid_v_key_table","hid_v_ato","hid_v_uid"
                               };

            #region//修改视频
            // A save needs action=edit and every name in feildarry to exist in the posted form.
            if (xytools.url_existNoData(action) && xytools.url_get("action") == "edit" && xytools.form_exist(feildarry))
            {
                int st = this.UpVideo();
                if (st > 0)
                {
                    // A non-empty posted from_url becomes the redirect target after LocalUrl has
                    // vetted it. Otherwise the redirect goes to video.aspx.
                    if (xytools.form_existNoData(new string[] { "from_url"}))
                    {
                        xytools.web_alert_new_url("视频已更新!", LocalUrl(xytools.form_get("from_url"), "video.aspx"));
                    }
                    else
                    {
                        xytools.web_alert_new_url("视频已更新!", "video.aspx");
                    }
                }
                else
                { xytools.web_alert("视频更新失败!"); }
            } 
            #endregion

            #region//进入视频编辑页面
            // Runs only when the edit fields were not posted, so a save request does not reload
            // the row into the form.
            if (xytools.url_existNoData(action) && xytools.url_existNoData(vid) && !xytools.form_exist(feildarry))
            {
                if (xytools.url_existNoData(new string[]{"from"}))
                {
                   // The lookbehind takes everything after the first from= in the decoded current
                   // URL, including later parameters. For example,
                   // ...&vid=3&from=video.aspx?page=2 gives video.aspx?page=2.
                   from_url = Regex.Match("@" + Server.UrlDecode(xyurl.GetCurrURL()), @"(?<=from=).+").Value.ToString();
                }
                this.InitLoad(int.Parse(xytools.url_get("vid")));
            }
            #endregion

            #region//删除视频
            // Both int.Parse calls on vid throw for a non-numeric value.
            if (xytools.url_existNoData(action) && xyStringClass.StringIsExistIN(xytools.url_get("action"), "del"))
            {
                if (xytools.url_existNoData(vid))
                {
                    int st = this.DelVideo(int.Parse(xytools.url_get("vid")));
                    if(st>0){
                        if (xytools.url_existNoData(new string[] { "from" }))
                        {
                            xytools.web_alert_new_url("已删除!",  LocalUrl(xytools.url_get("from"), "video.aspx"));
                        }
                        else {
                            xytools.web_alert_new_url("已删除!",   "article.aspx");
                        }
                    } 
                }
            }
            #endregion

        }
        //修改视频
        protected int UpVideo()
        {
            // hid_v_id and hid_cc_id must parse as ints, and they are parsed before the try, so a
            // bad value throws out of UpVideo rather than returning 0.
            model_video.v_ID = int.Parse(xytools.form_get("hid_v_id"));
            model_video.v_Title = xytools.form_get("txt_v_title");
            model_video.v_Con = xytools.form_get("txt_v_con");
            model_video.v_Ato = xytools.form_get("hid_v_ato");
            model_video.CustomClassId = int.Parse(xytools.form_get("hid_cc_id"));
            model_video.v_Pic = xytools.form_get("hid_v_pic");
            model_video.v_PlayFile = xytools.form_get("hid_v_url");
            // The editing user is taken from Session["adm_id"] when set, otherwise 1.
            if (Session["adm_id"] != null)
            { model_video.v_Uid = int.Parse(Session["adm_id"].ToString()); }
            else { model_video.v_Uid = 1; }
            // Returns 1 when Update completes and 0 when it throws. The exception itself is
            // swallowed, and the caller shows the failure alert.
            int t = 0;
            try
            {
                bll_video.Update(model_video);
                t = 1;
            }
            catch
            {
            }
            finally
            {

            }
            return t;
        }

        //进入编辑页面，赋值
        protected void InitLoad(int vid) 
        {
            model_video = bll_video.GetModel(vid);
            // Nothing is copied when no row is found, so the str_ fields stay at their defaults.
            if (model_video != null) 
            {
                str_v_id = model_video.v_ID.ToString();
                str_v_pic= model_video.v_Pic;
                str_v_url = model_video.v_PlayFile;
                str_v_title = model_video.v_Title;
                str_v_con = model_video.v_Con;
                str_v_key_id = model_video.CustomClassId.ToString();
                str_v_ato = model_video.v_Ato;
                str_v_uid = model_video.v_Uid.ToString();
                str_cname= bll_customclass.GetCnameBycid(int.Parse(model_video.CustomClassId.ToString()));
            }
        }

        //删除视频
        protected int DelVideo(int vid)
        {
            // Returns 1 on success. On failure it shows its own alert and returns 0, so Page_Load
            // then does no redirect.
            int t = 0;
            try
            {
                bll_video.Delete(vid);
                t = 1;
            }
            catch
            {
                xytools.web_alert("删除失败!");
            }
            finally
            { }
            return t;
        }

        private static string LocalUrl(string url, string fallback)
        {
            string u = (url ?? string.Empty).Trim();
            string site = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
            if (u.StartsWith(site + "/", StringComparison.OrdinalIgnoreCase)) { u = u.Substring(site.Length); }
            // For example, mailto:x has its colon at index 6 and none of / ? #, so it is rejected.
            // In video.aspx?a=b:c the ? at index 10 comes before the colon at 13, so the value is
            // kept.
            int colon = u.IndexOf(':');
            int stop = u.IndexOfAny(new char[] { '/', '?', '#' });
            if (u.Length == 0 || u.StartsWith("//") || (colon >= 0 && (stop < 0 || colon < stop)) || u.IndexOfAny(new char[] { '\\', '\'', '"', '<', '>', '\r', '\n', '\t' }) >= 0)
            {
                return fallback;
            }
            return u;
        }
    }
}
