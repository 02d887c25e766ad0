/*
 * Rebuilds the generated output for a single item named by the key_table and key_id query values,
 * passing the id to the matching BuildCenter method. The action key must be present, but its value
 * is not read.
 */
using System;
using System.Web.UI;
using MelnoLia.Utility;
using MelnoLia.Model.CMS;
using MelnoLia.Parse;
using MelnoLia.CMS;

namespace MelnoLia.Web.Manage.Build
{
    public partial class Build_Item : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] pf = {"key_table","key_id","action"};
            if (xytools.url_exist(pf))
            {
                // key_id is parsed before the switch, so a non-numeric id throws even when the
                // table name matches no case.
                bool isbuild=false;
                //获得任务信息
                int mkid = int.Parse(xytools.url_get("key_id"));
                // A key_table outside these six cases leaves isbuild false.
                switch (xytools.url_get("key_table"))
                {
                    case "dorbefen_CustomClass":
                        isbuild=BuildCenter.BuildCustomClassUp(mkid);
                        break;

                    case "dorbefen_Article":
                        isbuild = BuildCenter.BuildArticleUp(mkid);
                        break;

                    case "dorbefen_Soft":
                        isbuild = BuildCenter.BuildSoftUp(mkid);
                        break;

                    case "dorbefen_PhotoClass":
                        isbuild = BuildCenter.PhotoClassUp(mkid);
                        break;

                    case "dorbefen_Video":
                        isbuild = BuildCenter.VideoUp(mkid);
                        break;

                    case "dorbefen_Special":
                        isbuild = BuildCenter.SpecialUp(mkid);
                        break; 
                }

                // Only success is announced; a false result or an unknown table gives no message.
                if (isbuild)
                {
                    xytools.web_alert("生成成功!");
                }
            }
        }
    }
}
