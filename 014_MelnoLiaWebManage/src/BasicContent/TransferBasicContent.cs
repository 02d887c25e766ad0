/*
 * Turns the posted call-options form into a script tag that loads call/getTransferJs.aspx, with
 * each option passed as a query parameter, and stores it in strCallJshtml for the page to render.
 * The page does this only when the query string has action=com. When the preview flag is set, it
 * also writes a script that opens the same URL in a new window.
 */
using System;
using System.Web;
using System.Web.Security;

namespace MelnoLia.Web.Manage.BasicContent
{
    public class TransferBasicContent : MelnoLia.Web.UI.ManagePagebasic
    {
        /// <summary>
        /// JS 代码
        /// </summary>
        public string strCallJshtml = string.Empty;
        /// <summary>
        /// On any other request, or when action is missing or not "com", nothing runs and
        /// strCallJshtml stays empty.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //js调用
            if (Utility.xytools.url_existNoData("action") && Utility.xytools.url_get("action") == "com")
            {
                // The seventeen form values fill the placeholders in order. The hidden field
                // hid_views is sent under the name "views", and the form name "filed" is kept as
                // it stands.
                string callscipturl = string.Format(Utility.xytools.ApplicationPath() + "/call/getTransferJs.aspx?select_table={0}&classID={1}&filed={2}&txt_topnum={3}&rad_sort={4}&cols={5}&txt_titlewidth={6}&txt_target={7}&sel_pic={8}&txt_pic_width={9}&txt_pic_height={10}&txt_titledont={11}&ck_viewcl={12}&rad_alink_type={13}&txt_alink_urldy={14}&rad_cssts={15}&views={16}",
                                                Utility.xytools.form_get("select_table"),
                                                Utility.xytools.form_get("classID"),
                                                Utility.xytools.form_get("filed"),
                                                Utility.xytools.form_get("txt_topnum"),
                                                Utility.xytools.form_get("rad_sort"),
                                                Utility.xytools.form_get("cols"),
                                                Utility.xytools.form_get("txt_titlewidth"),
                                                Utility.xytools.form_get("txt_target"),
                                                Utility.xytools.form_get("sel_pic"),
                                                Utility.xytools.form_get("txt_pic_width"),
                                                Utility.xytools.form_get("txt_pic_height"),
                                                Utility.xytools.form_get("txt_titledont"),
                                                Utility.xytools.form_get("ck_viewcl"),
                                                Utility.xytools.form_get("rad_alink_type"),
                                                Utility.xytools.form_get("txt_alink_urldy"),
                                                Utility.xytools.form_get("rad_cssts"),
                                                Utility.xytools.form_get("hid_views"));
                // The bare URL goes into a src attribute, so loading it runs the script that
                // getTransferJs.aspx returns.
                strCallJshtml = string.Format("<script src=\"{0}\" language=\"javascript\"></script>", callscipturl.ToString());
                if (Utility.xytools.form_get("hid_views") == "1")
                {
                    // JavaScriptStringEncode escapes quotes and backslashes, so the URL fits
                    // inside the single-quoted window.open argument.
                    string im_callscipturl = string.Format("<script language=\"javascript\">window.open('{0}');</script>", HttpUtility.JavaScriptStringEncode(callscipturl.ToString()));
                    //如果显示效果为真,则弹出最终效果
                    Response.Write(im_callscipturl);
                }
            }
        }
    }
}
