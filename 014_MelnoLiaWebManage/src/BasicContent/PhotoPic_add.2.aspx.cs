/*
 * Adds a photo to a photo class from an admin form. On action=add it reads the posted fields and
 * makes a resized copy of the image next to the original. It then saves the record through the
 * business layer and, when asked or when the class has no cover yet, sets the class cover to that
 * copy. It republishes the class's static pages and redirects to Photo.aspx. Whatever the action,
 * pctitle and pcid from the query string are copied into public fields for the markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using System.Drawing.Drawing2D;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
using MelnoLia.CMS; 

namespace MelnoLia.Web.Manage.BasicContent
{
    public partial class PhotoPic_add : System.Web.UI.Page
    {
        /// <summary>
        /// E_pctitle and E_pcid stay empty unless both pctitle and pcid are in the query string.
        /// </summary>
        public string E_pctitle = string.Empty;
        public string E_pcid = string.Empty; 

       MelnoLia.BLL.dorbefen_Photo bllPhoto = new MelnoLia.BLL.dorbefen_Photo();
       MelnoLia.BLL.dorbefen_PhotoClass bllPhotoClass;
       MelnoLia.Model.dorbefen_Photo mPhoto;

       protected void Page_Load(object sender, EventArgs e)
        {
            string[] url_key = { "action" }; 

           if(xytools.url_exist(url_key))
            {
                if (xytools.url_get("action") == "add")
                {
                    mPhoto = new MelnoLia.Model.dorbefen_Photo();
                    mPhoto.p_Title = xytools.form_get("txt_p_title");
                    mPhoto.p_Con = xytools.form_get("txt_p_con");
                    mPhoto.p_Max = (xytools.form_get("txt_p_Max"));
                    // p_Min gets the thumbnail's URL, or p_Max unchanged when txt_imgpars is not
                    // exactly two comma-separated parts or p_Max is empty.
                    mPhoto.p_Min = MinGetThumbnailImage(mPhoto.p_Max,xytools.form_get("txt_imgpars"));
                    // hidd_pcid must parse as an integer, otherwise int.Parse throws before
                    // anything is saved.
                    mPhoto.p_pc_ID = int.Parse(xytools.form_get("hidd_pcid"));
                    // An empty sort value defaults to 1.
                    mPhoto.p_Tax = (xytools.form_get("txt_p_Tax") != "" ? int.Parse(xytools.form_get("txt_p_Tax")) : 1);

                    // Add returns the new id, and only a positive id counts as success.
                    int addid = bllPhoto.Add(mPhoto);
                    if (addid > 0)
                    {

                        //设置图片分类的默认封面
                        string setThisImgYS = xytools.form_get("radio1");
                        MelnoLia.Model.dorbefen_PhotoClass mPhotoClass = new MelnoLia.BLL.dorbefen_PhotoClass().GetModel(int.Parse(mPhoto.p_pc_ID.ToString()));
                        // The cover is replaced when radio1 is "0" and a thumbnail URL exists, or
                        // whenever the class has no cover yet. p_Min is empty only when p_Max was
                        // empty.
                        if ((setThisImgYS == "0" && mPhoto.p_Min != "") || string.IsNullOrEmpty(mPhotoClass.pc_Pic))
                        {
                            // A failed cover update is caught and ignored, so the photo add still
                            // ends with the success alert and redirect.
                            try
                            {
                                mPhotoClass.pc_Pic = mPhoto.p_Min;
                                bllPhotoClass = new MelnoLia.BLL.dorbefen_PhotoClass();
                                bllPhotoClass.Update(mPhotoClass);
                            }
                            catch
                            {
                                
                            } 
                        }

                        //发布更新静态化图片分类
                        BuildCenter.PhotoClassUp(int.Parse(mPhoto.p_pc_ID.ToString()));
                        xytools.web_alert_new_url("图片已经添加成功!", "Photo.aspx");
                    }
                    else
                    {
                        xytools.web_alert("图片添加失败!");
                    }

                }
           }

            string[] url_keys = { "pctitle", "pcid" };
            if (xytools.url_exist(url_keys))
            {
                this.E_pctitle = xytools.url_get("pctitle");
                this.E_pcid = xytools.url_get("pcid");
            }
        }

        /// <summary>
        /// Builds a thumbnail of the image at the site-relative URL service_url, sized by the
        /// width,height in whpars, and returns the new file's URL. For example, /upload/a.jpg with
        /// "120,90" writes a_120_90.jpg in the same folder and returns /upload/a_120_90.jpg. Any
        /// other part count or an empty URL returns service_url untouched.
        /// </summary>
        protected string MinGetThumbnailImage(string service_url,string whpars)
        {
             
           string  sqssssss = whpars;
           string[] sqsq=sqssssss.Split(',');
           string strQ = string.Empty;
           //检验 格式是否为  2,2 格式 长度应该为2
           if(sqsq.Length==2 && !string.IsNullOrEmpty(service_url))
           {
               System.Drawing.Image image;
               System.Drawing.Image.GetThumbnailImageAbort cb = null;
               // Slashes become backslashes so MapPath gets a Windows-style path under the
               // application root.
               string service_url_all = Server.MapPath("~"+service_url.Replace("/","\\"));
               string service_url_path = System.IO.Path.GetDirectoryName(Server.MapPath("~"+ service_url.Replace("/", "\\")));
               strQ = System.IO.Path.GetFileNameWithoutExtension(service_url) + "_" + sqsq[0] + "_" + sqsq[1] + System.IO.Path.GetExtension(service_url);
               using (System.Drawing.Image sourceImage = System.Drawing.Image.FromFile(service_url_all))
               using (image = sourceImage.GetThumbnailImage(int.Parse(sqsq[0]), int.Parse(sqsq[1]), cb, IntPtr.Zero))
               {
                   image.Save(service_url_path+ "\\" + strQ);
                   image.Dispose();
               } 
               // The returned URL keeps the original folder and swaps in the thumbnail's file
               // name.
               service_url = service_url.Replace(System.IO.Path.GetFileName(service_url),strQ);
           }
           return service_url;
       }



    }
}
