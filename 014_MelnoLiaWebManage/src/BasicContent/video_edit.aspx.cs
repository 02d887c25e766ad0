/*
 * Handles a video record according to the query string and the posted form. When action is "edit"
 * and all eleven form fields are posted, UpVideo saves the record, and a success alert redirects
 * to a return URL or video.aspx. When action and vid are present without those fields, InitLoad
 * copies the stored record into the public string fields for display. When action matches "del"
 * under StringIsExistIN, DelVideo removes the record with that vid. LocalUrl passes a return
 * target through only if it is a local path, and otherwise gives the fallback.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Web.UI;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.basiccontent
{
    public partial class video_edit : ManagePagebasic
    {
        private MelnoLia.BLL.dorbefen_Video bll_video = new MelnoLia.BLL.dorbefen_Video();
        private MelnoLia.Model.dorbefen_Video model_video = new MelnoLia.Model.dorbefen_Video();
        private MelnoLia.BLL.dorbefen_CustomClass bll_customclass = new MelnoLia.BLL.dorbefen_CustomClass();

        /// <summary>
        /// Filled only by InitLoad; they stay null when no record was loaded.
        /// </summary>
        public string str_cname, str_v_pic, str_v_url, str_v_id, str_v_title, str_v_con, str_v_key_table, str_v_ato, str_v_uid;
        public string str_v_key_id = string.Empty;
        public string from_url = string.Empty;

        /// <summary>
        /// 页面初始化加载
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] url_action = { "action" };
            string[] url_param = { "vid" };
            // The same eleven names gate both the update branch and, negated, the view-loading
            // branch, so a post never reloads the view.
            string[] form_param = { "hid_v_id", "hid_cc_id", "from_url", "hid_v_pic", "hid_v_url", "txt_v_title", "txt_v_con", "hid_v_key_id", "hid_v_key_table", "hid_v_ato", "hid_v_uid" };
            string[] url_from = { "from" };
            string[] from_url_if = { "from_url" };
            if (xytools.url_existNoData(url_action) && xytools.url_get("action") == "edit" && xytools.form_exist(form_param))
            {
                // UpVideo returns 1 after a successful Update and 0 when Update threw; only 1
                // leads to the redirect.
                int up_a_id = UpVideo();
                if (up_a_id > 0)
                {
                    if (xytools.form_existNoData(from_url_if))
                    {
                        xytools.web_alert_new_url("视频已更新!", LocalUrl(xytools.form_get("from_url"), "video.aspx"));
                    }
                    else
                    {
                        xytools.web_alert_new_url("视频已更新!", "video.aspx");
                    }
                }
            }
            //加载视图
            if (xytools.url_existNoData(url_action) && xytools.url_existNoData(url_param) && !xytools.form_exist(form_param))
            {
                if (xytools.url_existNoData(url_from))
                {
                    // The lookbehind captures everything after the first "from=" in the decoded
                    // current URL up to its end, so any parameters that follow are kept in the
                    // return path.
                    from_url = System.Text.RegularExpressions.Regex.Match("@" + Server.UrlDecode(xyurl.GetCurrURL()), "(?<=from=).+").Value.ToString();
                }
                InitLoad(int.Parse(xytools.url_get("vid")));
            }
            if (xytools.url_existNoData(url_action) && xyStringClass.StringIsExistIN(xytools.url_get("action"), "del"))
            {
                if (xytools.url_existNoData(url_param))
                {
                    // int.Parse throws on a non-numeric vid before DelVideo is reached.
                    int del_status = DelVideo(int.Parse(xytools.url_get("vid")));
                    if (del_status > 0)
                    {
                        if (xytools.url_existNoData(url_from))
                        {
                            xytools.web_alert_new_url("已删除!", LocalUrl(xytools.url_get("from"), "video.aspx"));
                        }
                        else
                        {
                            xytools.web_alert_new_url("已删除!", "video.aspx");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        protected int UpVideo()
        {
            // These parses run before the try block, so a FormatException from a hidden id field
            // is not caught there.
            model_video.v_ID = int.Parse(xytools.form_get("hid_v_id"));
            model_video.v_Title = xytools.form_get("txt_v_title");
            model_video.v_Con = xytools.form_get("txt_v_con");
            model_video.v_Ato = xytools.form_get("hid_v_ato");
            model_video.CustomClassId = int.Parse(xytools.form_get("hid_cc_id"));
            model_video.v_Pic = xytools.form_get("hid_v_pic");
            model_video.v_PlayFile = xytools.form_get("hid_v_url");
            // The editor id comes from the adm_id session value, or 1 when the session has none.
            if (this.Session["adm_id"] != null)
            {
                model_video.v_Uid = int.Parse(this.Session["adm_id"].ToString());
            }
            else
            {
                model_video.v_Uid = 1;
            }

            int st = 0;
            // Any exception from Update shows an alert and leaves st at 0.
            try
            {
                bll_video.Update(model_video);
                st = 1;

            }
            catch
            {
                xytools.web_alert("视频更新失败!");
            }
            finally
            {


            }
            return st;
        }
        /// <summary>
        /// 初始化加载
        /// </summary>
        protected void InitLoad(int vid)
        {
            // When GetModel returns null, the display fields keep their earlier values.
            model_video = bll_video.GetModel(vid);
            if (model_video != null)
            {
                str_v_id = model_video.v_ID.ToString();
                str_v_pic = model_video.v_Pic;
                str_v_url = model_video.v_PlayFile;
                str_v_title = model_video.v_Title;
                str_v_con = model_video.v_Con;
                str_v_ato = model_video.v_Ato;
                str_v_uid = model_video.v_Uid.ToString();
                str_v_key_id = model_video.CustomClassId.ToString();
                // The class name shown beside the video is looked up by its CustomClassId.
                str_cname = bll_customclass.GetCnameBycid(int.Parse(model_video.CustomClassId.ToString()));

            }
        }



        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="vid"></param>
        protected int DelVideo(int vid)
        {
            int st = 0;
            try
            {
                // Any exception from Delete shows an alert and returns 0, so no redirect follows.
                bll_video.Delete(vid);
                st = 1;
            }
            catch
            {
                xytools.web_alert("删除失败!");
            }
            finally { }
            return st;
        }

        /// <summary>
        /// Trims the target and strips this site's scheme-and-host prefix. It returns the fallback
        /// for an empty value, a target starting with "//", a colon before the first '/', '?' or
        /// '#', or a quote, backslash, angle bracket, tab or line break. For example, "a:b/c" has
        /// its colon at 1 before the slash at 3 and is rejected, while "p/a:b" has its slash at 1
        /// first and is kept.
        /// </summary>
        private static string LocalUrl(string url, string fallback)
        {
            string u = (url ?? string.Empty).Trim();
            string site = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
            if (u.StartsWith(site + "/", StringComparison.OrdinalIgnoreCase)) { u = u.Substring(site.Length); }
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
