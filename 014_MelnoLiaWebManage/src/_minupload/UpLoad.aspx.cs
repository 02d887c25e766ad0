/*
 * Serves an upload page shown in a frame, reporting every outcome to the parent window through
 * JavaScript calls such as uploadsuccess, uploaderror and uploadinit. Page_Load first handles an
 * optional delete request. It then reads the target folder and upload type from the query string
 * and fills the allowed-extension list with ChooseType. On a POST it calls doUpload, which saves
 * the file through WebUpLoad. Because validateArry is rebuilt on each request, the POST URL must
 * carry the query parameters too, or the type check runs against an empty list.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MelnoLia.Utility;
using MelnoLia.Utility.Web;
using System.IO;
using MelnoLia.Data.Model;
using MelnoLia.Data.Build;
using MelnoLia.Config;


namespace MelnoLia.Web.Manage._minupload
{
    public partial class upload : System.Web.UI.Page
    {

        public string upfiletype = "images";
        /// <summary>
        /// Allowed extensions joined by "|", as in the html and zip cases; stays empty unless
        /// ChooseType matches a type.
        /// </summary>
        public string validateArry="";

        public string aimPath = "Article";
        public string strNewFile = "";
        protected string itemID = "";

        /// <summary>
        /// doUpload does not read this field: it declares a local of the same name and sets it from
        /// a hidden form field.
        /// </summary>
        public string israndom = "1";


        /// <summary>
        /// Query keys passed to xytools.url_exist; only when that check succeeds are p, type and
        /// israndom read.
        /// </summary>
        private string[] ele = {"p","type"};

        private string[] del= { "del" };
        protected void Page_Load(object sender, EventArgs e)
        {
            itemID = xytools.url_get("id");
           

            if (xytools.url_existNoData(del))
            {
                 string delfile= xytools.url_get("del");
               // The query value is mapped relative to the application root, and the file is
               // deleted only if WebUpLoad.IsInUpLoadDir accepts the mapped path.
               string filename = Server.MapPath("~/" + delfile);
                if (WebUpLoad.IsInUpLoadDir(filename))
                {
                    System.IO.File.Delete(filename);

                    xytools.web_alert("已删除!");

                    WriteJs("parent.uploadinit(0);");
                }

            }
           
            if (xytools.url_exist(ele))
            {
                aimPath = xytools.url_get("p");
                upfiletype = xytools.url_get("type");

                // Overwrites the default "1" and may leave an empty string if the key is absent.
                israndom = xytools.url_get("israndom");



                //加入参数验证
                ChooseType(upfiletype.ToLower(), ref validateArry);
              
                
            }
            // Runs after ChooseType, so validateArry is already filled when doUpload checks the
            // file type.
            if (Request.HttpMethod.ToLower() == "post")
            {
                doUpload();
            }
        }

        /// <summary>
        /// 根据参数选择验证类型
        /// </summary>
        /// <param name="type"></param>
        /// <param name="typeArry"></param>
        protected void ChooseType(string type,ref string typeArry)
        {

            // The type is matched exactly after lowercasing by the caller. For example, "zip"
            // gives ".zip|.rar|.7z", while an unknown type leaves typeArry unchanged.
            MelnoLia.Data.Build.SiteInfo si = MelnoLia.Config.SiteInfo.GetSiteInfo();
            if (type == "images")
            {
                
                typeArry = si.ImagesType.ToString().ToLower();
            }

            if (type == "soft")
            {
                typeArry = si.AType.ToString().ToLower();
            }
            if (type == "media")
            {
                typeArry = si.MediaType.ToString().ToLower();
            }
            
            if(type=="html")
            {
                typeArry = ".html|.htm|.shtml";
            }

            if(type=="zip")
            {
                typeArry = ".zip|.rar|.7z";
            }
        }

        protected void doUpload()
        {
            try
            {
                // The hidden form field replaces the query value, so the form decides the save
                // folder.
                aimPath = xytools.form_get("hid_aimPath");
                string id = xytools.form_get("hid_itemID");

                string hid_israndom = xytools.form_get("hid_israndom");

                bool israndom = true;

               


                // A value of "0" turns random naming off; an empty, absent or any other value
                // keeps it on.
                if (!string.IsNullOrEmpty(hid_israndom))
                {
                    if (hid_israndom == "0")
                    {
                        israndom = false;
                    }
                    else
                    {
                        israndom = true;
                    }
                }

                HttpPostedFile hpf = file1.PostedFile;
                // A rejected type throws, and the catch below turns the exception into
                // parent.uploaderror().
                if (!WebUpLoad.IsAllowedType(hpf.FileName, validateArry)) throw new ArgumentException("只允许上传: " + validateArry);
               
                // The returned path is placed inside a quoted script argument for the parent page.
                string strsavepath=  WebUpLoad.PostActionUpLoad(hpf,aimPath, israndom);

               
               
     
                WriteJs("parent.uploadsuccess('" + strsavepath + "','" + id + "'); ");
            }
            catch (Exception)
            {
                // Every exception in the upload path ends here with the same error call and no
                // detail.
                WriteJs("parent.uploaderror();");
            }
        }
        /// <summary>
        /// 获取文件后缀名
        /// </summary>
        /// <param name="fileName">上传文件名</param>
        /// <returns></returns>
        private string GetExtension(string fileName)
        {
            try
            {
                int pos = fileName.LastIndexOf(".");
                // Takes the text from the last dot to the end, so "a.b.jpg" gives ".jpg". A name
                // with no dot gives pos -1, and Substring throws, so the catch returns an empty
                // string.
                string extension = fileName.Substring(pos, fileName.Length - pos);
                return extension;
            }
            catch
            {
                WriteJs("parent.uploaderror('" + itemID + "');");
                return string.Empty;
            }
        }
       /// <summary>
        /// 构造不重复文件名使用的是时间编码
       /// </summary>
       /// <returns></returns>
        private string GetSaveFilePath()
        {
            try
            {//单图上传
                DateTime now = DateTime.Now;
                string datePath = now.ToString("yyyyMMdd");

                string filePath = aimPath + "\\" + datePath;
                // The dated subfolder is created before its path is returned, so a save to it
                // finds the folder.
                if (!System.IO.Directory.Exists(filePath))
                {
                    System.IO.Directory.CreateDirectory(filePath);
                }
               
               
              // The format string holds an escaped backslash, so the output is "\" followed by
              // date, 12-hour hour, minutes, seconds and four fraction digits. No extension is
              // added.
              string fullName=  now.ToString("\\\\yyyyMMddhhmmssffff");

              return aimPath + "\\" + datePath + fullName;
                     
            }
            catch
            {
                WriteJs("parent.uploaderror();");
                return string.Empty;
            }

        }


        protected void WriteJs(string jsContent)
        {
            // The script text is inserted unchanged under the fixed key "writejs".
            this.Page.RegisterStartupScript("writejs", "<script type='text/javascript'>" + jsContent + "</script>");
            
        }

 

        
    }
}
