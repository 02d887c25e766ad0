/*
 * Builds two template snippets for the content type given by "typeid", exposed as strList (a
 * datalist block) and strCon (a view block split into a head part and a content part).
 * Placeholders come first from every column of dorbefen_Content and then from the name of each
 * custom item of the type. Both snippets are plain text for the page to show.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;
using MelnoLia.BLL;
using MelnoLia.Model;
using MelnoLia.Utility;

namespace MelnoLia.Web.Manage.Content
{
    public partial class ViewCallTemplate : System.Web.UI.Page
    {
        public string strList = string.Empty;

        public string strCon = string.Empty;

        public int TypeId = 0;

        /// <summary>
        /// 页面初始化 处理流程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (xytools.url_existNoData("typeid"))
            {
                TypeId = xytools.StringToInt(xytools.url_get("typeid"), 0);
            }


            List<MelnoLia.Data.Model.dorbefen_ContentItem> ciList = new List<MelnoLia.Data.Model.dorbefen_ContentItem>();

            StringBuilder sbList = new StringBuilder();
            sbList.AppendLine("<!--temr-->");
            // {key_id} and the other brace tokens are literal text copied into the snippet, not
            // format arguments.
            sbList.AppendLine("<datalist item=\"自定义模型列表\" linage=\"10\" pagesort=\"ContentId DESC\" where=\"CustomClassId={key_id}\" rowtocolumn=\"ItemName:ValueDate|\">");
            sbList.AppendLine("<br/>");

            StringBuilder sbCon = new StringBuilder();
            sbCon.AppendLine("头部调用部分:");
            sbCon.AppendLine("<!--temr-->");
            sbCon.AppendLine("<view dydata=\"file001\" item=\"自定义模型\" where=\"ContentId={key_id}\" rowtocolumn=\"ItemName:ValueDate|\">");
            sbCon.AppendLine("<title>{Title} {dorbefen:sitename}</title>");
            sbCon.AppendLine("<meta name=\"Description\" content=\"{Description}\" />");
            sbCon.AppendLine("<meta name=\"Keywords\" content=\"{KeyWords}\" />");
            sbCon.AppendLine("</view>");
            sbCon.AppendLine("<!--endtemr-->");
            sbCon.AppendLine("-----------");
            sbCon.AppendLine("内容显示部分:");
            sbCon.AppendLine("<!--temr-->");
            sbCon.AppendLine("<view source=\"file001\">");
            sbCon.AppendLine("<table width=\"98%\" cellpadding=\"6\" cellspacing=\"0\" id=\"file_con\">");
            // Only the column names of this result are read; row values are not used.
            DataSet dsDefColumns = DbHelperSQL.Query("select top 1 * from dorbefen_Content");
            // Without typeid the query uses TypeId=0.
            ciList = new MelnoLia.BLL.dorbefen_ContentItem().GetModelList(string.Format("TypeId={0}", TypeId));
            foreach (DataColumn dc in dsDefColumns.Tables[0].Columns)
            {
                // Each column becomes a placeholder line, e.g. column Title gives "{Title}<br/>".
                sbList.AppendLine(string.Format("{0}<br/>","{"+dc.ColumnName+"}"));

                string trHtml = "<TR>";
                trHtml += "<TD align=\"right\" width=\"23%\">{0}</TD>";
                trHtml += "<TD width=\"77%\">{1}</TD>";
                trHtml += "</TR>";
                // Each row has the name as its label cell and the matching placeholder as its
                // value cell.
                sbCon.AppendLine(string.Format(trHtml, dc.ColumnName, "{" + dc.ColumnName + "}"));
            }

            // Custom items follow the built-in columns in the same two formats, keyed by ItemName.
            foreach (MelnoLia.Data.Model.dorbefen_ContentItem ci in ciList)
            {
                sbList.AppendLine(string.Format("{0}<br/>",  "{" + ci.ItemName + "}"));

                string trHtml = "<TR>";
                trHtml += "<TD align=\"right\" width=\"23%\">{0}</TD>";
                trHtml += "<TD width=\"77%\">{1}</TD>";
                trHtml += "</TR>";
                sbCon.AppendLine(string.Format(trHtml, ci.ItemName, "{" + ci.ItemName + "}"));
            }

            // The closing tags come after both loops so each block wraps every placeholder line.
            sbList.AppendLine("</datalist>");
            sbList.AppendLine("<!--endtemr-->");

            sbCon.AppendLine("</table>");
            sbCon.AppendLine("</view>");
            sbCon.AppendLine("<!--endtemr-->");

            strList = sbList.ToString();
            strCon = sbCon.ToString();
        }

    }
}
