/*
 * Handles an upload frame: on POST it saves the posted file, checks that the target path lies
 * inside the directory chosen by query value "p" and has an allowed extension, then emits script
 * calling parent.uploadsuccess or parent.uploaderror. When "del" is in the query, it deletes the
 * named file if it lies inside that directory and calls parent.uploadinit(0). When "p" and "type"
 * are present, aimPath, upfiletype and validateArry are set from them.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
namespace MelnoLia.Web.Manage
{
    public partial class upload : System.Web.UI.Page
    {
        public string upfiletype = "images";
        public string validateArry = "";
        public string aimPath = "Article";
        //字段定义

        protected string itemID = "";
        private string[] ele = { "p", "type" };
        private string[] del={"del"};
        public string strNewFile = "";
        protected void Page_Load(object sender, EventArgs e)
        {
             // The upload runs before itemID and aimPath are read from the query, so doUpload
             // takes both from the hidden form fields hid_aimPath and hid_itemID instead.
             if (Request.HttpMethod == "POST")
            {
                this.doUpload();
            }
            if (Request.QueryString["id"] != null && Request.QueryString["id"] != "")
            {
                itemID = Request.QueryString["id"].ToString();
            }
            //执行删除
            if (MelnoLia.Utility.xytools.url_existNoData(del))
            {
                string temPath = MelnoLia.Utility.xytools.url_get("del");
                string path = Server.MapPath("~/"+temPath);
                // If the mapped path fails IsInDir, nothing is deleted and no message is written.
                if (MelnoLia.Utility.WebUpLoad.IsInDir(path, MelnoLia.Config.Basic.FileChoose(MelnoLia.Utility.xytools.url_get("p"))))
                {
                    System.IO.File.Delete(path);
                    MelnoLia.Utility.xytools.web_alert("已删除!");
                    this.WriteJs("parent.uploadinit(0);");
                }
               
            }

            if (MelnoLia.Utility.xytools.url_exist(ele))
            {
              
                this.aimPath = MelnoLia.Config.Basic.FileChoose(MelnoLia.Utility.xytools.url_get("p"));
                this.upfiletype = MelnoLia.Utility.xytools.url_get("type");
                ChooseType(upfiletype, ref validateArry);
            }
       }


        /// <summary>
        /// Maps a type name to a pipe-separated extension list. The images, soft and media lists
        /// come from site info, lowercased; html is fixed. Any other name leaves typeArry as the
        /// caller passed it, for example "".
        /// </summary>
        protected void ChooseType(string type,ref string typeArry)
        {

            MelnoLia.Model.CMS.SiteInfo si = new MelnoLia.CMS.SiteInfo().GetSiteInfo();
            if (type == "images")
            {
                typeArry = si.ImagesType.ToString().ToLower();
            }
            if (type == "soft") { typeArry = si.AType.ToString().ToLower(); }
            if (type == "media") { typeArry = si.MediaType.ToString().ToLower(); }
            if (type == "html") { typeArry = ".html|.htm|.asp|.aspx|.jsp|.php|.js|.css|.shtml"; }

        }


		protected void  doUpload()
		{
			try
			{
                this.aimPath = MelnoLia.Utility.xytools.form_get("hid_aimPath");
                System.Web.HttpPostedFile upFile = file1.PostedFile;
                // For "TemFile" the original file name is appended to aimPath with no separator
                // added. Other targets get a timestamped name plus the original extension.
                if (MelnoLia.Utility.xytools.url_get("p") == "TemFile")
                {
                    strNewFile = aimPath + System.IO.Path.GetFileName(upFile.FileName);
                }
                else
                {
                    strNewFile = GetSaveFilePath() + GetExtension(upFile.FileName);
                }
                // Strips the site's physical root. For example, root "D:\site" and file
                // "D:\site\Article\a.jpg" leave "\Article\a.jpg". That becomes "//Article/a.jpg"
                // on the next lines and is collapsed to "/Article/a.jpg".
                string dbPath = strNewFile.Replace(Server.MapPath("~"), string.Empty);
                string ItemID = MelnoLia.Utility.xytools.form_get("hid_itemID");
                ChooseType(MelnoLia.Utility.xytools.url_get("type"), ref validateArry);
                // Both checks run before SaveAs. A thrown exception lands in the catch below, so
                // the client only gets uploaderror.
                if (!MelnoLia.Utility.WebUpLoad.IsInDir(strNewFile, MelnoLia.Config.Basic.FileChoose(MelnoLia.Utility.xytools.url_get("p")))) throw new ArgumentException("不在上传目录: " + strNewFile);
                if (!MelnoLia.Utility.WebUpLoad.IsAllowedType(strNewFile, validateArry)) throw new ArgumentException("只允许上传: " + validateArry);
				upFile.SaveAs(strNewFile);
				dbPath="/" + dbPath.Replace("\\", "/");
                dbPath = dbPath.Replace("//", "/");
                this.WriteJs("parent.uploadsuccess('" + dbPath + "','" + System.Web.HttpUtility.JavaScriptStringEncode(ItemID) + "'); ");
			}
			catch{
                this.WriteJs("parent.uploaderror();");
			}
		}

        /// <summary>
        /// 获得文件的扩展名
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>扩展名</returns>
        string GetExtension(string fileName)
        {
            try
            {
                // "photo.JPG" yields ".JPG", with case kept. With no dot, LastIndexOf gives -1,
                // Substring throws, and the catch returns an empty extension.
                int startIndex = fileName.LastIndexOf(".");
                string extension = fileName.Substring(startIndex, fileName.Length - startIndex);
                return extension;
            }
            catch(Exception)
            {
                this.WriteJs("parent.uploaderror('" + itemID + "');");
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取完整物理路径
        /// </summary>
        /// <returns></returns>
        string GetSaveFilePath()
        {
            try
            {
                DateTime rightnow = DateTime.Now;
                string year = rightnow.Year.ToString();
                string month = rightnow.Month.ToString();
                string day = rightnow.Day.ToString();
                string hour = rightnow.Hour.ToString();
                string miniute = rightnow.Minute.ToString();
                // Files are grouped into one folder per day under aimPath.
                string date_file = rightnow.ToString("yyyyMMdd");
                string dir_full = aimPath + "\\" + date_file;
                if (!System.IO.Directory.Exists(dir_full))
                {
                    System.IO.Directory.CreateDirectory(dir_full);
                }
                // The format "\\yyyyMMddhhmmssffff" puts a literal backslash before the file name.
                // hh is the 12-hour clock, so names rely on the date, minutes, seconds and
                // ten-thousandths to differ.
                return aimPath + "\\" + date_file + rightnow.ToString("\\\\yyyyMMddhhmmssffff");
            }
            catch(Exception)
            {
                this.WriteJs("parent.uploaderror();");
                return string.Empty;
            }
        }

        protected void WriteJs(string jsContent)
        {
            // The key is always "writejs", and only one startup script per key is registered.
            // Within a request, the first call wins and later calls are dropped.
            this.Page.RegisterStartupScript("writejs", "<script type='text/javascript'>" + jsContent + "</script>");

        }
    }
}
