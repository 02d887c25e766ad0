/*
 * Generates the output for one content item. When action is "build" and fid is non-empty, it loads
 * the build model for fid with GetBuildFieldConModel, passes it to AddFieldCon_Build, and then
 * alerts completion. Any exception, including a non-integer fid, shows a generic error alert.
 * Other action values do nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;
using MelnoLia.CMS.Build;
using MelnoLia.Model.CMS.Build;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.content
{
    public class con_build : ManagePagebasic
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //url 参数key
            string[] url_keys = { "action", "fid" }; //url参数的keys

            // Both keys must pass url_exist before the action value and fid are compared.
            if (xytools.url_exist(url_keys) == true)
            {
                //生成指定ID的内容 单一ID格式
                if (xytools.url_get("action") == "build" && xytools.url_get("fid") != "")
                {
                    try
                    {
                        //生成
                        MelnoLia.CMS.Build.BuildFieldCon b = new MelnoLia.CMS.Build.BuildFieldCon();//实例化
                        MelnoLia.Model.CMS.Build.BuildFieldCon bmdl = b.GetBuildFieldConModel(int.Parse(xytools.url_get("fid")));//读出要生成的内容 （fid内容id）
                        b.AddFieldCon_Build(bmdl);//生成静态文件
                        xytools.web_alert("生成已完成!");
                    }
                    catch 
                    {
                        xytools.web_alert("未知错误!");
                    }
                }
            }
        }
    }
}
