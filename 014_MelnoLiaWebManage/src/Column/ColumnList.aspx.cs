/*
 * Renders the admin list of columns as HTML table rows. Page_Load builds a row template with
 * numbered placeholders. When an active template group exists, it loads the data templates and
 * calls GetListClass from the root. GetListClass walks the cached column table depth-first. For
 * each column it fills a copy of the template with the id, an indented label from Ne, a type label
 * from Get_o_table, the generated page link and the template file path, and appends the row to
 * strHTML. Without a template group no rows are built, and TemplateGroup holds a message instead.
 */
using System;
using System.Data;
using System.Text;
using MelnoLia.Basic;
using MelnoLia.Utility;
using System.Web.UI;
using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Config;
using MelnoLia.Action.Build;
using MelnoLia.Action;

namespace MelnoLia.Web.Manage.Column
{
    public partial class ColumnList : Web.UI.ManageBasicPage
    {

        Basic.BLL.dorbefen_CustomClass bll_CC = new Basic.BLL.dorbefen_CustomClass();
        /// <summary>
        /// strHTML collects the finished rows; str holds the row template that every row is copied
        /// from.
        /// </summary>
        public StringBuilder strHTML = new StringBuilder();
        public StringBuilder str = new StringBuilder();
        /// <summary>
        /// Tree depth during GetListClass: 1 for top-level rows, raised and lowered around each
        /// subtree.
        /// </summary>
        public int cj = 0;
        private DataTable _CustomClass_DataTable;
        public DataTable CustomClass_DataTable
        {
            get
            {

                // Fetched from the current column cache on first access and reused for the rest of
                // the request unless the setter replaces it.
                if (_CustomClass_DataTable == null)
                {
                    _CustomClass_DataTable = Basic.ColumnServer.CurrentCacheCustomClass();
                }

                return _CustomClass_DataTable;
            }
            set
            {
                _CustomClass_DataTable = value;
            }
        }




        public string html = "";
        public string TemplateGroup=string.Empty;
        /// <summary>
        /// Data templates that GetDataTemplate looks names up in; the table stays empty if loading
        /// fails.
        /// </summary>
        public System.Data.DataTable DataTemplate = new System.Data.DataTable(); //数据模板

        protected void Page_Load(object sender, EventArgs e)
        {
            // Placeholders: {0} is the column id and appears in several links, {1} the label, {2}
            // the name encoded for the delete script, {3} the type label, {4} the page link, {5}
            // the template file path.
            str.Append("<tr>");
            str.Append("<td style=\"text-align:center;\"><input type=\"checkbox\" class=\"no-margin\" name=\"col\" value='{0}'></td>");
            str.Append("<td><span class=\"name\">{1}</span></td>");
            str.Append("<td><div class=\"btn-group\"><button class=\"btn btn-mini dropdown-toggle\" data-toggle=\"dropdown\"> 操作 <span class=\"caret\"> </span> </button>");
            str.Append("<ul class=\"dropdown-menu\">");
            str.Append("<li> <a href=\"/View/Column.aspx?cid={0}\" data-original-title=\"\" target='_blank'> 实时浏览 </a> </li>");
            str.Append("<li> <a href=\"ColumnEdit.aspx?cid={0}\" data-original-title=\"\"> 修改 </a> </li>");
            str.Append("<li> <a href=\"../Build/BuildItem.aspx?key_id={0}&key_table=dorbefen_CustomClass&action=go\" data-original-title=\"\" target='_blank'> 生成 </a> </li>");
            str.Append("<li> <a href=\"javascript:del('{0}','{2}');\" data-original-title=\"\"> 删除 </a> </li>");
            str.Append("</ul>");
            str.Append("</div></td>");
            str.Append("<td class=\"hidden-phone\">{3}</td>");
            str.Append("<td>{4}</td>");
            str.Append("<td>{5}</td>");
            str.Append("</tr>");
            if (TemplateServer.CurrentTemplateGroup != null && !string.IsNullOrEmpty(TemplateServer.CurrentTemplateGroup.Name))
            {
                try
                {
                    // Any failure is ignored, leaving DataTemplate as an empty table.
                    DataTemplate = new Basic.BLL.dorbefen_DataTemplate().GetList(string.Format(" TemplateProjectId=0 ")).Tables[0];
                }
                catch
                {

                }
                TemplateGroup = TemplateServer.CurrentTemplateGroup.Name;
                GetListClass(0);
            }
            else
            {
                TemplateGroup = "没有获取到模板名,请到模板设置'启用'项";
            }
        }

        /// <summary>
        /// 栏目列表
        /// </summary>
        /// <param name="pid"></param>
        protected void GetListClass(int pid)
        {
            DataTable table = CustomClass_DataTable;

            // Each row has a single cc_p_id value, so each column is selected under exactly one
            // parent and no duplicate check is kept here.
            DataRow[] rowCC = table.Select("cc_p_id=" + pid);
            int thisid = 0;
            int pid_ = 0;

            for (int i = 0; i < rowCC.Length; i++)
            {
                thisid = int.Parse(rowCC[i]["cc_ID"].ToString());
                pid_ = thisid;
                cj++;
                // The name is HTML-encoded before it goes into the label markup.
                string aName = Ne(cj, pid, System.Web.HttpUtility.HtmlEncode(rowCC[i]["cc_Name"].ToString()), rowCC[i]["cc_Type"].ToString());
                string ConUrl = string.Empty;
                string hurls = Basic.ColumnServer.GetHtmlPath(new Basic.ColumnServer().GetCustomClassPath(thisid), SafeConvert.ToString(rowCC[i]["cc_HtmlFile"]), 1);


                // Each row works on a fresh copy, so the shared template keeps its placeholders.
                StringBuilder strTemp = new StringBuilder(str.ToString());

                // StringBuilder.Replace changes every occurrence, so all links in the row get the
                // id.
                strTemp.Replace("{0}", thisid.ToString());//栏目ID
                strTemp.Replace("{1}", aName);
                // The name is JavaScript-string encoded and then attribute-encoded, so a quote in
                // it cannot end the del('...') argument or the href attribute that contains it.
                strTemp.Replace("{2}", System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.JavaScriptStringEncode(rowCC[i]["cc_Name"].ToString())));//栏目名称
                strTemp.Replace("{3}", Get_o_table(SafeConvert.ToString(rowCC[i]["cc_ID"]), SafeConvert.ToString(rowCC[i]["cc_ConTable"]), SafeConvert.ToString(rowCC[i]["cc_Type"]), SafeConvert.ToString(rowCC[i]["cc_DataTid"]), ref ConUrl));
                strTemp.Replace("{4}", "<a href=\"" + hurls + "\" target=\"_blank\">" + hurls + "</a>");
                strTemp.Replace("{5}", SafeConvert.ToString(rowCC[i]["FilePath"]));
                strHTML.Append(strTemp);

                // Recursing here places child rows directly under their parent.
                GetListClass(pid_);

                cj--;
            }

        }

        /// <summary>
        /// 根据模板id。获取模板名
        /// </summary>
        /// <returns></returns>
        public string GetDataTemplate(string did)
        {
            // Returns an empty string for an empty id or "0". Otherwise it returns the first
            // matching TemplateName, or an empty string when nothing matches.
            string dname = string.Empty;
            if (!string.IsNullOrEmpty(did) && did != "0")
            {
                DataRow[] rows = DataTemplate.Select(string.Format(" TemplateId={0} ", did));
                if (rows != null && rows.Length > 0)
                {
                    dname = SafeConvert.ToString(rows[0]["TemplateName"]);
                }
            }
            return dname;
        }

        /// <summary>
        /// 获取栏目类型
        /// </summary>
        /// <param name="cc_o_table">专题的源数据表名</param>
        /// <param name="cc_type">栏目类型</param>
        /// <param name="cc_DataTid">数据模板Tid</param>
        /// <param name="conurl_">查看专题是的url</param>
        /// <returns></returns>
        protected string Get_o_table(string ccid, string cc_o_table, string cc_type, string cc_DataTid, ref string conurl_)
        {
            // Example: table "Dorbefen_Content" with DataTid 4 gives "自定义-" plus the name of
            // template 4 and a Content.aspx link. If the table name is empty, an empty label is
            // returned and conurl_ is left unchanged, whatever the type.
            string Column = string.Empty;
            string o_t = string.Empty;


            if (!string.IsNullOrEmpty(cc_o_table))
            {
                // The table name is compared in lower case; an unknown table is labelled as a
                // single page.
                o_t = cc_o_table.ToLower();
                switch (o_t)
                {
                    case "dorbefen_article"://新闻文章
                        Column = "新闻文章";
                        conurl_ = "../BasicContent/Article.aspx?cid=" + ccid;
                        break;
                    case "dorbefen_singlepage":
                        Column = "单页内容";
                        conurl_ = "../BasicContent/SinglePage.aspx?cid=" + ccid;
                        break;
                    case "dorbefen_content":
                        Column = "自定义-" + GetDataTemplate(cc_DataTid);
                        conurl_ = "../Content/Content.aspx?cid=" + ccid;
                        break;
                    default:
                        Column = "单页内容";
                        conurl_ = "../BasicContent/SinglePage.aspx?cid=" + ccid;
                        break;
                }
                // Type overrides the label from the table name: "2" gives a single-page column
                // whose URL has no cid, and "3" gives an external link with "#".
                switch (cc_type)//独立判断栏目类型,避免错误
                {
                    case "2":
                        Column = "单页栏目";
                        conurl_ = "../BasicContent/SinglePage.aspx";
                        break;
                    case "3":
                        Column = "外部链接";
                        conurl_ = "#";
                        break;
                }
            }
            return Column;
        }


        #region    栏目列表处


        /// <summary>
        /// Builds the indented label. The padding starts as one &amp;nbsp; and doubles x times, so
        /// depth 2 gives 4 entities. Top-level rows get the open-folder icon and no padding. Other
        /// rows get padding plus the minus icon, or the joinbottom icon when ctype is "1".
        /// </summary>
        protected string Ne(int x, int pid, string cname, string ctype)
        {
            StringBuilder sb = new StringBuilder();
            string n = "&nbsp;";
            for (int i = 0; i < x; i++)
            {
                n += n;
            }
            if (pid == 0)
            {
                sb.Append("<img src='../img/folderopen.gif' align='absmiddle'/> " + cname);
            }
            else
            {
                sb.Append(n + "<img src='../img/minus.gif' align='absmiddle'/> " + cname);
                if (ctype == "1")
                {
                    sb = new StringBuilder();
                    sb.Append(n + "<img src='../img/joinbottom.gif'  align='absmiddle'/> " + cname);
                }
            }
            // A column named 首页 always gets the home icon with no padding, replacing any label
            // built above.
            if (cname == "首页")
            {
                sb = new StringBuilder();
                sb.Append("<img src='../img/home.gif'  align='absmiddle'/> " + cname);
            }
            return sb.ToString();
        }
        #endregion

    }
}
