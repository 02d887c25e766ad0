/*
 * A base page for management pages that stops requests whose session lacks a "vu" value, lazily
 * loads the logged-in admin record from the "adm_id" session value, and turns unhandled page
 * errors into a generic message. OnInit hooks PreLoad, so ValidateUser runs before the page's own
 * Load handlers. When "vu" is empty, ValidateUser writes a script that sends the top window to the
 * login page and ends the response. Error details go only to Trace, while the client sees just the
 * encoded URL. DataTran provides an int conversion that falls back to 0.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

namespace MelnoLia.Web.UI
{
    public class ManagePagebasic :Page
    {
        #region  当前登录用户
        /// <summary>
        /// Cached for the lifetime of this page instance and stays null until CurrentLoginUser is
        /// first read.
        /// </summary>
        private Model.dorbefen_AdminInfo _currentLoginUser = null;

        public Model.dorbefen_AdminInfo CurrentLoginUser
        {
            get
            {
                if (_currentLoginUser == null)
                {
                    if (!string.IsNullOrEmpty((Page.Session["adm_id"]==null?"":Page.Session["adm_id"].ToString())))
                    {
                        _currentLoginUser = new BLL.dorbefen_AdminInfo().GetModel(int.Parse(Page.Session["adm_id"].ToString()));
                    }
                    else {
                        // With no adm_id, this ends the response only if "vu" is also empty;
                        // otherwise the getter returns null.
                        ValidateUser(this);
                    }
                }
                return _currentLoginUser;
            }

        }
        #endregion

        #region

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // PreLoad fires before Page_Load, so every derived page is validated before its own
            // load code runs.
            this.PreLoad += new EventHandler(PageBase_Load);
            this.Error += new EventHandler(PageBase_Error);
        }

        private void PageBase_Load(object sender, EventArgs e)
        {
            ValidateUser(this);
        }

        /// <summary>
        /// 页面错误收集
        /// </summary>
        protected void PageBase_Error(object sender, EventArgs e)
        {

            string strErr = string.Empty;

            //获取出错产生的异常
            Exception objErr = HttpContext.Current.Server.GetLastError();
            //拼接错误的详细信息
            strErr +=
                "<h1>MelnoLia系统错误：</h1><hr/>" +
                "系统发生错误， 该信息已被系统记录，请稍后重试或与管理员联系。" +
                "<br/>" +
                "错误地址： " + HttpUtility.HtmlEncode(Request.Url.ToString()) +
                "<hr/>";
            //错误详细信息仅记录在服务器端
            System.Diagnostics.Trace.TraceError(
                "错误地址： " + Request.Url.ToString() +
                " 错误信息： " + objErr.Message.ToString() +
                " Stack Trace: " +
                objErr.ToString());
            //写入响应输出流
            HttpContext.Current.Response.Write(strErr);
            // Clearing the error keeps ASP.NET from replacing the message written above with its
            // default error page.
            Server.ClearError();

        }



        #endregion

        #region Om_验证用户
        public static void ValidateUser(Page mypage)
        {
            if (mypage.Page.Session["vu"] == null || mypage.Page.Session["vu"].ToString() == "")
            {
                string jumploginUrl = Utility.xytools.ApplicationPath() + "/manage/login1.aspx";
                string strWrite = "<script>if(top==self){alert('未登录或操作超时,请登录!');window.location.href='" + jumploginUrl + "'}else{alert('未登录或操作超时,请登录!');window.top.location.href='" + jumploginUrl + "'}</script>";
                Utility.xytools.write(strWrite);
                // Ending the response here stops the rest of the page from rendering after the
                // redirect script.
                mypage.Page.Response.End();
            }
        }
        #endregion

        /// <summary>
        /// 安全转换为Int
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int StrToIntSafe(object obj)
        {
            return DataTran.StrToIntSafe(obj);
        }
    }

    public class DataTran
    {
        /// <summary>
        /// 安全转换为Int
        /// </summary>
        public static int StrToIntSafe(object obj)
        {
            // A null obj, non-numeric text or a value outside the Int32 range lands in the catch
            // and leaves 0, so "12a" yields 0 while "42" yields 42.
            int _int = 0;
            try
            {
                _int = Convert.ToInt32(obj.ToString());
            }
            catch
            {
            }
            return _int;
        }
    }
}
