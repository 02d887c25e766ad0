/*
 * Shows install packages whose SetType is 2, newest first by Id, in repeater R1. GetIsSetUp maps
 * an IsSetUp code string to a status text for display.
 */
using System;
using System.Linq;
using MelnoLia.Web.UI;

using MelnoLia.Basic.BLL;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Plug
{
    public partial class InstallPlugin : MelnoLia.Web.UI.ManageBasicPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                InitView();
            }
        }
        protected void InitView()
        {
            string sql = " select * from dorbefen_SetUpPack where SetType=2 order by Id desc ";
            R1.DataSource = DbHelperSQL.Query(sql);
            R1.DataBind();
        }

        /// <summary>
        /// 获取的安装状态IsSetUp,0尚未安装,1已安装,-1安装失败
        /// </summary>
        /// <returns></returns>
        public string GetIsSetUp(string type)
        {
            // Any code other than "0", "1" and "-1", including null, returns an empty string.
            string stype = String.Empty;
            if (type == "0")
            {
                stype = "未安装";
            }
            else if (type == "1")
            {
                stype = "已安装";
            }
            else if (type == "-1")
            {
                stype = "安装失败";
            }
            return stype;
        }
    }
}
