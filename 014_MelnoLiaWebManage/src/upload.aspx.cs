/*
 * Backs an upload page embedded in another page's frame. It deletes a file named in the query
 * string, sets the allowed extensions from the requested type, and on POST saves the posted file
 * and reports back by scripting the parent window. Page_Load runs these steps in order, so
 * ChooseType fills validateArry before doUpload checks the extension. When p or type is absent
 * from the query string, validateArry stays empty for that check. Results reach the parent as
 * parent.uploadsuccess, parent.uploaderror or parent.uploadinit calls that WriteJs registers.
 */
#region 文件命名空间引入
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Drawing.Imaging;
using MelnoLia.Utility;
using MelnoLia.Model.CMS;
using MelnoLia.Config;
using MelnoLia.Utility.Drawing;
using MelnoLia.Web.UI;
using MelnoLia.CMS;
#endregion

namespace MelnoLia.Web.Manage
{
    public partial class upload : ManagePagebasic
    {
        #region 控件定义
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm frmUpload;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile file1;

        #endregion

        #region 类级变量
        /// <summary>
        /// 上传类型
        /// </summary>
        public string upfiletype = "images";
        /// <summary>
        /// 可上传文件类型
        /// </summary>
        public string validateArry = "";
        /// <summary>
        ///  绝对地址 为照片存放在服务器上的保存路径(Save path of pictures)
        /// </summary>
        public string aimPath = "Article";
        /// <summary>
        /// 保存后的文件名
        /// </summary>
        public string strNewFile = "";
        /// <summary>
        /// 上传模式类型 
        /// </summary>
        protected string itemID = "";          
        #endregion

        #region 参数限制
        /// <summary>
        /// url_exist(ele) needs both p and type in the query string before the type list is chosen.
        /// </summary>
        string[] ele = { "p", "type" };
        string[] del = { "del" };
        #endregion

        #region 页面初始化
        protected void Page_Load(object sender, EventArgs e)
        {
            itemID = xytools.url_get("id");
            if (xytools.url_existNoData(del))
            {
                string delpath = xytools.url_get("del");
                // Maps the given path from the site root. The file is deleted only when
                // IsInUpLoadDir accepts the mapped path, otherwise nothing happens and nothing is
                // shown.
                string delpathfull = Server.MapPath("~/" + delpath);
                if (WebUpLoad.IsInUpLoadDir(delpathfull))
                {
                    File.Delete(delpathfull);
                    xytools.web_alert("已删除!");
                    WriteJs("parent.uploadinit(0);");
                }
            }
            if(xytools.url_exist(ele))
            {
                aimPath = xytools.url_get("p");
                upfiletype = xytools.url_get("type");
                // ChooseType writes through ref. An unrecognised type leaves validateArry at its
                // empty default.
                ChooseType(upfiletype,ref validateArry);
            }
            if (Request.HttpMethod == "POST")
            {
                doUpload();
            }
        }
        #endregion

        #region 选择图片类型
        /// <summary>
        /// 选择图片类型
        /// </summary>
        /// <param name="type"></param>
        /// <param name="typeArry"></param>
        protected void ChooseType(string type , ref string typeArry)
        {
            MelnoLia.Data.Build.SiteInfo siteinfo = MelnoLia.Config.SiteInfo.GetSiteInfo();
            // The tests are separate ifs on exact strings, so at most one matches. Each list is
            // lower-cased.
            if (type == "images")
            {
                typeArry = siteinfo.ImagesType.ToString().ToLower();
            }
            if (type == "soft")
            {
                typeArry = siteinfo.AType.ToString().ToLower();
            }
            if (type == "media")
            {
                typeArry = siteinfo.MediaType.ToString().ToLower();
            }
            if (type == "html")
            {
                // Uses the same "|"-separated form as the site-configured lists.
                typeArry = ".html|.htm|.asp|.aspx|.jsp|.php|.js|.css|.shtml";
            }
        }
        #endregion
       
        #region 上传文件的方法
        /// <summary>
        /// 上传文件的方法
        /// </summary>
        protected void doUpload()
        {
            try
            {
                // The posted hid_aimPath, not the query-string p, sets the folder passed to
                // PostActionUpLoad.
                aimPath = xytools.form_get("hid_aimPath");//类型参数
                // This local variable hides the itemID field and takes the posted value instead of
                // the query-string one.
                string itemID = xytools.form_get("hid_itemID");
                
                HttpPostedFile postFile = file1.PostedFile;
                // The rejection is thrown so the catch below sends its message to
                // parent.uploaderror.
                if (!WebUpLoad.IsAllowedType(postFile.FileName, validateArry)) throw new ArgumentException("只允许上传: " + validateArry);
                
                string strFile = WebUpLoad.PostActionUpLoad(postFile, aimPath);

                // JavaScriptStringEncode escapes quotes and backslashes so both values fit inside
                // single-quoted JavaScript literals.
                WriteJs("parent.uploadsuccess('" + HttpUtility.JavaScriptStringEncode(strFile) + "','" + HttpUtility.JavaScriptStringEncode(itemID) + "'); ");
            }
            catch (Exception e)
            {
                WriteJs("parent.uploaderror('" + HttpUtility.JavaScriptStringEncode(e.Message.ToString()) + "');");
            }
        }
        /// <summary>
        /// 获取扩展名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string GetExtension(string fileName)
        {
            try
            {
                // For "setup.tar.gz" start is 9 and the result is ".gz". With no dot, start is -1,
                // Substring throws, and the catch returns an empty string.
                int start = fileName.LastIndexOf(".");
                string extension = fileName.Substring(start, fileName.Length - start);
                return extension;
            }
            catch
            {
                WriteJs("parent.uploaderror('" + itemID + "');");
                return string.Empty;
            }
        }
        /// <summary>
        /// 获取一个保存路径
        /// </summary>
        /// <returns></returns>
        private string GetSaveFilePath()
        {
            try
            {
                DateTime dt = DateTime.Now;
                // Builds one folder per day named yyyyMMdd under aimPath and creates it if it is
                // missing.
                string filePath = dt.ToString("yyyyMMdd");
                string aimPathNow = aimPath + '\\' + filePath;
                if (!System.IO.Directory.Exists(aimPathNow))
                    System.IO.Directory.CreateDirectory(aimPathNow);
                // In this format string the doubled backslash yields one literal backslash, so the
                // result is aimPath\yyyyMMdd\yyyyMMddhhmmssffff. Here hh is the 12-hour clock.
                return aimPath + '\\' + filePath + dt.ToString(@"\\yyyyMMddhhmmssffff");
            }
            catch
            {
                WriteJs("parent.uploaderror();");
                return string.Empty;
            }
        }
        #endregion

        #region 动态写出方法
        /// <summary>
        /// 动态写出方法
        /// </summary>
        /// <param name="jsContent"></param>
        protected void WriteJs(string jsContent)
        {
            // Every call uses the key "writejs". RegisterStartupScript ignores a key already
            // registered in the request, so only the first script per request is emitted.
            Page.RegisterStartupScript("writejs", "<script type='text/javascript'>" + jsContent + "</script>");
        }
        #endregion
    }
}
