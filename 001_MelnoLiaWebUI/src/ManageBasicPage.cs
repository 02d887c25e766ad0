/*
 * Base page for management pages that checks the login cookie on every load. When the cookie id is
 * zero, it writes a script that alerts the user and sends the window to the login page, then ends
 * the response. Page errors are logged. The current admin is loaded from the cookie id on first
 * use and kept for the request. Permission checks pass that admin to the permission service.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MelnoLia.Web.UI
{
	public class ManageBasicPage : Page
	{
		private MelnoLia.Data.Model.dorbefen_AdminInfo _CurrentAdminUser;
		private string _CurrentShopName;
		public MelnoLia.Data.Model.dorbefen_AdminInfo CurrentAdminUser
		{
			get
			{
				// The admin is loaded at most once per page instance, but when the id is 0 the
				// field stays null and every get reads the cookie again.
				if(_CurrentAdminUser == null)
				{
                    int uid = GetCliCookie();
                    if (uid != 0)
					{
						_CurrentAdminUser = new MelnoLia.Basic.BLL.dorbefen_AdminInfo().GetModel(uid);
					}
				}
				return _CurrentAdminUser;
			}
		}

        /// <summary>
        /// 获取cookie信息
        /// </summary>
        public int GetCliCookie()
        {
            return MelnoLia.Basic.Login.GetCliCookie();
        }

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Every derived page gets the login check on Load without adding its own handler.
			this.Load += new EventHandler(this.PageBase_Load);
			this.Error += new EventHandler(this.PageBase_Error);
		}

		private void PageBase_Load(object sender, EventArgs e)
		{
            ValidateUser(this);
		}

		
		protected void PageBase_Error(object sender, EventArgs e)
		{
			string pageUrl = string.Empty;
			Exception exception = HttpContext.Current.Server.GetLastError();
			MelnoLia.Utility.EasyLog.WriteLog(exception);
		}
        /// <summary>
        /// 判断用户是否登录
        /// </summary>
        public void ValidateUser(System.Web.UI.Page mypage)
        {
            int uid = GetCliCookie();
            if (uid == 0)
            {
                string url = MelnoLia.Utility.xytools.ApplicationPath() + "/Manage/Login.aspx";
                // The top==self test makes a framed page redirect the whole window, not just its
                // frame.
                string writestr = "<script>if(top==self){alert('未登录或操作超时,请登录!');window.location.href='" + url + "'}else{alert('未登录或操作超时,请登录!');window.top.location.href='" + url + "'}</script>";
                MelnoLia.Utility.xytools.write(writestr);
                // Ending the response stops the rest of the page from rendering for a user who is
                // not logged in.
                mypage.Response.End();
            }
        }
		public bool ValidatePermission(string permissionSign)
		{
			permissionSign = MelnoLia.Utility.xytools.Trim(permissionSign);
			// When no one is logged in, CurrentAdminUser can be null here.
			return MelnoLia.Basic.PermissionService.IsValid(this.CurrentAdminUser, permissionSign);
		}
	}
}
