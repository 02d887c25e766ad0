/*
 * Regenerates output for one record or for a list of records. Page_Load runs a single build when
 * key_table, key_id and action are all present, and alerts on success. Otherwise, given listid and
 * key_table, it streams script to the browser that reports progress to the parent frame after each
 * record. BuildAll maps the table name to a BuildCenter build method.
 */
using System;
using System.Linq;
using System.Text;
using MelnoLia.Utility;
using MelnoLia.Action.Build;
using MelnoLia.Action;

namespace MelnoLia.Web.Manage.Build
{
    public partial class BuildItem : Web.UI.ManageBasicPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] aryBuild = new string[] { "key_table", "key_id", "action" };
            string[] arylistBuild = new string[] { "listid" };



            if (xytools.url_exist(aryBuild))
            {

                bool isok = BuildAll(xytools.url_get("key_table"), xytools.url_get("key_id"));
                if (isok)
                {
                    xytools.web_alert("生成成功!");
                }
            }
            else if (!string.IsNullOrEmpty(xytools.url_get("listid")) && !string.IsNullOrEmpty(xytools.url_get("key_table")))
            {

                // The trailing comma is trimmed before splitting, so "3,0,7," gives three ids.
                string[] intids = xytools.url_get("listid").TrimEnd(',').Split(',');
                string key_table = xytools.url_get("key_table");



                if (intids != null)
                {
                    if (intids.Length >= 1)
                    {

                        StringBuilder sb = new StringBuilder();
                        // Defines SetProgress in the response; it forwards the current position
                        // and the total to ThisProgress in the parent frame.
                        sb.Append(" <script>function SetProgress(current,itemcount){");
                        sb.Append("if(window.parent!=null){");
                        sb.Append("parent.ThisProgress(current,itemcount);}");
                        sb.Append("}</script>");
                        Response.Write(sb.ToString());

                        int j = 1;
                        foreach (string id in intids)
                        {
                            try
                            {

                                // Zero or non-numeric ids are skipped, but j still advances. For
                                // "3,0,7" the output is SetProgress('1','3') and then
                                // SetProgress('3','3').
                                if (xytools.StringToInt(id, 0) != 0)
                                {
                                    BuildAll(key_table, id.ToString());
                                    
                                    Response.Write("<script>" + string.Format("SetProgress('{0}','{1}');", j.ToString(), intids.Length.ToString()) + "</script>");
                                    // Flushing sends each progress call to the browser before the
                                    // next build starts.
                                    Response.Flush();
                                }
                                j++;
                            }
                            catch (Exception ee)
                            {
                                EasyLog.WriteLog(ee);
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 生成内容
        /// </summary>
        /// <param name="key_table"></param>
        /// <param name="strid"></param>
        /// <returns></returns>
        protected bool BuildAll(string key_table, string strid)
        {
            // The table name is matched case-insensitively. An unknown table returns false, and a
            // non-numeric id is logged and returns false.
            bool isok = false;
            try
            {
                int id = int.Parse(strid);
                switch (key_table.ToLower())
                {
                    case "dorbefen_content":

                        isok = BuildCenter.BuildContentUp(id);
                        break;
                    case "dorbefen_customclass":
                        isok = BuildCenter.BuildCustomClassUp(id);
                        break;
                    case "dorbefen_article":
                        isok = BuildCenter.BuildArticleUp(id);
                        break;
                }
            }
            catch (Exception ee)
            {
                EasyLog.WriteLog(ee);
            }
            return isok;
        }
    }
}
