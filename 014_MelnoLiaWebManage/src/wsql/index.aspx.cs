/*
 * Loads the table-design XML of the plug-in given by plugid on first load and exposes it in
 * xmlFile. A plugid that converts to 0 shows an alert and leaves xmlFile empty. Postbacks leave
 * all fields at their defaults.
 */
using MelnoLia.Basic.BLL;
using MelnoLia.BLL.DataCenter;
using MelnoLia.Utility;
using MelnoLia.Utility.Web;
using MelnoLia.Web.UI;
using System;

namespace MelnoLia.Web.Manage.wsql
{
    public class index : ManageBasicPage
    {
        public string plugid = "0";
        public int iplugid = 0;
        /// <summary>
        /// 返回XMLShema字符串信息
        /// </summary>
        public string xmlFile = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {

                plugid = xytools.url_get("plugid");
                iplugid = SafeConvert.ToInt(plugid);
                if (iplugid == 0)
                {
                    xytools.web_alert("没有创建插件信息，表设计是不被保存!");
                    return;
                }
                else
                {
                    MelnoLia.Data.Model.dorbefen_Plug plugModel = new dorbefen_Plug().GetModel(iplugid);
                    // xmlFile holds the plug-in's stored TableXmlFile value unchanged.
                    xmlFile = plugModel.TableXmlFile;
                }
            }
        }//Page_Load()

    }//class
}//namespace
