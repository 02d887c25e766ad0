/*
 * Produces a script that document.writes an HTML table of the newest or most-viewed items of one
 * column of a content table, for embedding in other pages. select_table must be a key of Tables,
 * whose value is the column-name prefix. The other query parameters set the row count, sort, items
 * per table row, title length, picture, date and views display, and link form. The finished HTML
 * goes through JsToHtml so it fits inside the single-quoted document.write argument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using MelnoLia.Utility;

namespace MelnoLia.Web.Call
{
    /// <summary>
    /// JS调用:写出一个栏目最新或最热的内容(后台 BasicContent/TransferBasicContent.aspx 生成调用代码)
    /// </summary>
    public partial class getTransferJs : System.Web.UI.Page
    {
        /// <summary>
        /// 可调用的表及其字段前缀
        /// </summary>
        private static readonly Dictionary<string, string> Tables = new Dictionary<string, string>
        {
            { "dorbefen_Article", "art_" }, { "dorbefen_Soft", "s_" }, { "dorbefen_PhotoClass", "pc_" },
            { "dorbefen_Video", "v_" }, { "dorbefen_Special", "spe_" }
        };

        protected void Page_Load(object sender, EventArgs e)
        {
            // Set first so that even the early return is served as an empty script.
            Response.ContentType = "application/x-javascript";
            string p;
            int cid = xytools.StringToInt(xytools.url_get("classID"), 0);
            // An unknown table, or a missing or zero classID, ends with an empty body.
            if (!Tables.TryGetValue(xytools.url_get("select_table") ?? "", out p) || cid == 0)
            {
                return;
            }
            // This is the same value that matched a Tables key above.
            string table = xytools.url_get("select_table");
            //显示的字段:标题后的时间/点击
            string filed = "," + xytools.url_get("filed") + ",";
            // Column names come from the prefix, so "art_" gives art_ID, art_Title and art_Pic,
            // while the spe_ table uses IntroPic for its picture. rad_sort 1 orders by views,
            // otherwise by add time, with the ID as the tiebreaker.
            string sql = string.Format("select top (@top) {0}ID as id,{0}Title as title,{0}{1} as pic,{0}Views as views,{0}AddTime as addtime,{0}HtmlFile as htmlfile from {2} where CustomClassId=@cid order by {3} desc,{0}ID desc",
                p, p == "spe_" ? "IntroPic" : "Pic", table, xytools.url_get("rad_sort") == "1" ? p + "Views" : p + "AddTime");
            // txt_topnum defaults to 10 when it is missing or not a number.
            DataTable dt = DbHelperSQL.Query(sql, new SqlParameter("@top", xytools.StringToInt(xytools.url_get("txt_topnum"), 10)), new SqlParameter("@cid", cid)).Tables[0];

            // cols is at least 1, which also keeps the modulo below from dividing by zero.
            int cols = Math.Max(xytools.StringToInt(xytools.url_get("cols"), 1), 1);
            int width = xytools.StringToInt(xytools.url_get("txt_titlewidth"), 0);
            bool css = xytools.url_get("rad_cssts") == "1";
            bool pic = xytools.url_get("sel_pic") == "1";
            int picwidth = xytools.StringToInt(xytools.url_get("txt_pic_width"), 0), picheight = xytools.StringToInt(xytools.url_get("txt_pic_height"), 0);
            string target = string.IsNullOrEmpty(xytools.url_get("txt_target")) ? "" : " target=\"" + HttpUtility.HtmlAttributeEncode(xytools.url_get("txt_target")) + "\"";
            // If the column isn't found, the ?. gives null and the label becomes "[]".
            string classname = xytools.url_get("ck_viewcl") == "1" ? "[" + HttpUtility.HtmlEncode(new MelnoLia.BLL.dorbefen_CustomClass().GetModel(cid)?.cc_Name) + "]" : "";
            //链接:1 为静态页(生成目录下栏目路径+文件),否则为动态页(txt_alink_urldy 为其站点地址)
            bool statics = xytools.url_get("rad_alink_type") == "1";
            // Static links join the column's path with each row's HtmlFile; dynamic links point to
            // ShowContent.aspx under txt_alink_urldy plus the application path, with the row ID
            // appended.
            string link = statics
                ? new MelnoLia.BLL.dorbefen_CustomClass().GetCustomClassPath(cid)
                : (xytools.url_get("txt_alink_urldy") ?? "").TrimEnd('/') + xytools.ApplicationPath() + "/Call/ShowContent.aspx?table=" + table + "&id=";

            StringBuilder sb = new StringBuilder();
            sb.Append(css ? "<table class=\"transfer\">" : "<table>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                string title = dr["title"].ToString();
                // The Replace collapses a doubled slash where the column path and the file name
                // meet.
                string url = HttpUtility.HtmlAttributeEncode(statics ? (link + dr["htmlfile"]).Replace("//", "/") : link + dr["id"]);
                // A table row opens at every multiple of cols, so with cols 3 rows open at items
                // 0, 3 and 6.
                if (i % cols == 0)
                {
                    sb.Append("<tr>");
                }
                sb.Append("<td>");
                if (classname != "")
                {
                    sb.Append(css ? "<span class=\"transfer_class\">" + classname + "</span>" : classname);
                }
                // Items with no picture value show only the title, even when pictures are turned
                // on.
                if (pic && dr["pic"].ToString() != "")
                {
                    sb.AppendFormat("<a href=\"{0}\"{1}><img src=\"{2}\"", url, target, HttpUtility.HtmlAttributeEncode(dr["pic"].ToString()));
                    if (picwidth > 0)
                    {
                        sb.Append(" width=\"" + picwidth + "\"");
                    }
                    if (picheight > 0)
                    {
                        sb.Append(" height=\"" + picheight + "\"");
                    }
                    sb.Append(" border=\"0\" /></a>");
                }
                //标题截取,超出时接上省略符
                string showtitle = width > 0 && title.Length > width ? xytools.CutString(title, width) + xytools.url_get("txt_titledont") : title;
                // The title attribute always carries the full title while the link text is the cut
                // one; with width 5 and txt_titledont "...", "Hello world" shows as "Hello...".
                sb.AppendFormat("<a href=\"{0}\"{1} title=\"{2}\"{3}>{4}</a>", url, target, HttpUtility.HtmlAttributeEncode(title), css ? " class=\"transfer_title\"" : "", HttpUtility.HtmlEncode(showtitle));
                // filed was wrapped in commas so ",AddTime," matches only a whole entry.
                if (filed.Contains(",AddTime,"))
                {
                    sb.AppendFormat(" {0:yyyy-MM-dd}", dr["addtime"]);
                }
                if (filed.Contains(",Views,"))
                {
                    sb.Append(" (" + dr["views"] + ")");
                }
                sb.Append("</td>");
                // A row closes after its last cell or after the final item, so a short last row,
                // such as 5 items with cols 3, still gets its </tr>.
                if (i % cols == cols - 1 || i == dt.Rows.Count - 1)
                {
                    sb.Append("</tr>");
                }
            }
            sb.Append("</table>");
            // JsToHtml escapes quotes, backslashes, line breaks and "</" so the HTML fits inside
            // the single-quoted literal.
            xytools.write("document.write('" + xytools.JsToHtml(sb.ToString()) + "');");
        }
    }
}
