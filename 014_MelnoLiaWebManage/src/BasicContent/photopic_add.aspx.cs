/*
 * Handles the photo add form: when the query action is "add", it builds a photo record from the
 * posted fields, creates a thumbnail file next to the uploaded image, saves the record and reports
 * the result. After a successful add it may make the thumbnail the album cover, then calls
 * BuildCenter.PhotoClassUp for that album before redirecting to Photo.aspx. On every request it
 * also copies the album title and id from the query string into public fields that the page markup
 * can read.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.CMS;


namespace MelnoLia.Web.Manage.BasicContent
{
    public partial class PhotoPic_add : System.Web.UI.Page
    {
        private MelnoLia.BLL.dorbefen_PhotoClass bllPhotoClass;
        private MelnoLia.BLL.dorbefen_Photo bllPhoto = new MelnoLia.BLL.dorbefen_Photo();
        private MelnoLia.Model.dorbefen_Photo mPhoto;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.PlaceHolder pLanguage;
        #region 存储外部值
        public string E_pctitle = String.Empty;//标题
        public string E_pcid = String.Empty; //专辑ID
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            //处理添加表单
            String[] upload_param = new String[] { "action" };
            if (xytools.url_exist(upload_param) && xytools.url_get("action") == "add")
            {
                mPhoto = new MelnoLia.Model.dorbefen_Photo();
                mPhoto.p_Title = xytools.form_get("txt_p_title");
                mPhoto.p_Con = xytools.form_get("txt_p_con");
                mPhoto.p_Max = xytools.form_get("txt_p_Max");
                // The thumbnail path comes from MinGetThumbnailImage; if no "width,height"
                // parameter was posted, p_Min ends up equal to p_Max rather than empty.
                mPhoto.p_Min = MinGetThumbnailImage(mPhoto.p_Max, xytools.form_get("txt_imgpars"));
                // The album id comes from a hidden field; a blank or non-numeric value makes
                // int.Parse throw before anything is saved.
                mPhoto.p_pc_ID = int.Parse(xytools.form_get("hidd_pcid"));
                // A blank sort field defaults to 1.
                mPhoto.p_Tax = xytools.form_get("txt_p_Tax") != "" ? int.Parse(xytools.form_get("txt_p_Tax")) : 1;
                var strResult = bllPhoto.Add(mPhoto);
                // Only a positive result from Add counts as success.
                if (strResult > 0)
                {
                    var chkValue = xytools.form_get("radio1");
                    //如果专辑上传的图片
                    var mphotoclass = new MelnoLia.BLL.dorbefen_PhotoClass().GetModel(int.Parse(mPhoto.p_pc_ID.ToString()));
                    // The cover is replaced when radio1 is "0" and a thumbnail path exists, or
                    // whenever the album has no cover yet.
                    if ((chkValue == "0" && mPhoto.p_Min != "") || (string.IsNullOrEmpty(mphotoclass.pc_Pic)))
                    {
                        // Any failure while updating the cover is swallowed, so the add is still
                        // reported as successful.
                        try
                        {
                            mphotoclass.pc_Pic = mPhoto.p_Min;
                            bllPhotoClass = new MelnoLia.BLL.dorbefen_PhotoClass();
                            bllPhotoClass.Update(mphotoclass);
                        }
                        catch { }
                    }
                    // The album is passed to PhotoClassUp whether or not its cover changed.
                    BuildCenter.PhotoClassUp(int.Parse(mPhoto.p_pc_ID.ToString()));
                    xytools.web_alert_new_url("图片已经添加成功!", "Photo.aspx");
                }
                else
                {
                    xytools.web_alert("图片添加失败!");
                }
            }

            // This runs on every request, including after the add branch above.
            String[] params_url = new String[] { "pctitle", "pcid" };
            if (xytools.url_exist(params_url))
            {
                E_pctitle = xytools.url_get("pctitle");
                E_pcid = xytools.url_get("pcid");
            }
        }

        /// <summary>
        /// Creates a resized copy of the image at service_url and returns its site-relative path.
        /// For "/upload/a.jpg" with whpars "120,90", it saves a_120_90.jpg in the same folder and
        /// returns "/upload/a_120_90.jpg". Any other whpars returns service_url unchanged.
        /// </summary>
        protected string MinGetThumbnailImage(string service_url, string whpars)
        {
            // "120,90" splits into two parts; an empty string gives one part, so no thumbnail is
            // made.
            String[] wh = whpars.Split(',');//将获取缩略图参数分割， 如果长度为2是压缩参数 否者代表无缩略地址
            String return_value = string.Empty;
            if (wh.Length == 2 && !string.IsNullOrEmpty(service_url))
            {
                // service_url must be relative to the application root, since "~" is prefixed
                // before mapping it to a disk path.
                var myImage = System.Drawing.Image.FromFile(Server.MapPath("~" + service_url));//静态方法载入图片
                System.Drawing.Image.GetThumbnailImageAbort myCallback = null;
                return_value = System.IO.Path.GetFileNameWithoutExtension(service_url) + "_" + wh[0] + "_" + wh[1] + System.IO.Path.GetExtension(service_url);
                var icopathdir = System.IO.Path.GetDirectoryName(Server.MapPath("~" + service_url));//图片地址文件夹地址
                using (myImage)
                using (var icon = myImage.GetThumbnailImage(int.Parse(wh[0]), int.Parse(wh[1]), myCallback, System.IntPtr.Zero))
                {
                    icon.Save(System.IO.Path.Combine(icopathdir, return_value));
                    icon.Dispose();
                }
                // The original file name in the URL is replaced with the thumbnail name, so the
                // folder part of the path stays the same.
                service_url = service_url.Replace(System.IO.Path.GetFileName(service_url), return_value);
            }

            return service_url;
        }
    }
}
