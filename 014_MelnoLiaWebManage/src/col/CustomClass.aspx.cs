/*
 * Renders the custom category tree as HTML table rows for the management list. Page_Load fills a
 * row template in str with {0} to {4} tokens and then calls GetListClass(0). That call walks the
 * cached category table depth-first and makes a copy of the template for each row. Each copy gets
 * the id, an indented name from Ne, a JavaScript-escaped name from JsEncode, and the type label
 * and content link from Get_o_table before it is appended to strHTML. The shared cj counter holds
 * the current depth: it rises before a row is built and falls after that row's children are done.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.BLL;
using MelnoLia.Utility;
using MelnoLia.Model;
using MelnoLia.Web.UI;

namespace MelnoLia.Web.Manage.col
{
	/// <summary>
	/// 自定义分类管理
	/// <remarks>
	/// 时间:2008-01-12 18:35:54
	/// </remarks>
	/// </summary>
	public class CustomClass :ManagePagebasic
	{
        private MelnoLia.BLL.dorbefen_CustomClass bll_CC = new MelnoLia.BLL.dorbefen_CustomClass();

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The tokens are filled with StringBuilder.Replace rather than string.Format: {0} is
            // the id, {1} the indented name, {2} the escaped name for the delete call, {3} the
            // type label and {4} the content URL.
            str.Append("<tr>");
            str.Append("<td><input type='checkbox' name='ck_{0}' id='ck_{0}' value='{0}'></td>");
            str.Append("<td><div align='center'>{0}</div></td>");
            str.Append("<td><div align='left'>{1}</div></td>");
            str.Append("<td><div align='center'>{3}</div></td>");
            str.Append("<td><div align='center'><a href='../../Call/ShowCustomClass.aspx?cid={0}' target='_blank'>浏览</a> | <a href='../Build/Build_Item.aspx?key_id={0}&key_table=dorbefen_CustomClass&action=go'>生成</a> | ");
            str.Append("<a href=\"{4}\">内容</a> | <a href='Edit_CustomClass.aspx?cid={0}'>修改</a> | ");
            str.Append("<a href=\"javascript:del('{0}','{2}');\">删除</a></div></td>");
            str.Append("</tr>");
            // Starting at parent id 0 makes the top-level categories the first rows.
            GetListClass(0);
        }


        /// <summary>
        /// Collects every rendered row; both tree walks append to it in visit order.
        /// </summary>
        public StringBuilder strHTML = new StringBuilder();
        public StringBuilder str = new StringBuilder();

        #region 获取第一层分类
        /// <summary>
        /// 获取第一层分类
        /// </summary>
        /// <returns></returns>
        protected void GetListClass()
        {
            // Selects categories whose parent id is neither 0 nor the id of an existing category,
            // so this variant renders rows cut off from the tree.
            string sql = "select * from dorbefen_CustomClass where cc_p_id not in(select cc_ID from dorbefen_CustomClass) and cc_p_id!=0";
            DataSet ds = DbHelperSQL.Query(sql);
            DataTable dt = ds.Tables[0];
            DataRow[] drs = dt.Select("1=1");

            int id = 0;
            int next_id = 0;
            //这里以第一层作为条件
            for (int i = 0; i < drs.Length; i++)
            {
                id = int.Parse(drs[i]["cc_ID"].ToString());
                next_id = id;
                cj++;
                // Every row here is passed pid 0, so Ne gives it the folder icon with no padding,
                // and no children are visited.
                string cpname = Ne(cj, 0, drs[i]["cc_Name"].ToString(), drs[i]["cc_Type"].ToString());
                string cpurl = string.Empty;
                StringBuilder sbstr = new StringBuilder(str.ToString());

                sbstr.Replace("{0}", id.ToString());
                sbstr.Replace("{1}", cpname);
                sbstr.Replace("{2}", drs[i]["cc_Name"].ToString());
                sbstr.Replace("{3}", Get_o_table(drs[i]["cc_ID"].ToString(), drs[i]["cc_ConTable"].ToString(), drs[i]["cc_Type"].ToString(), ref cpurl));
                sbstr.Replace("{4}", cpurl);
                strHTML.Append(sbstr.ToString());
                cj--;
            }
        }
        #endregion

        DataTable _CustomClass_DataTable;
        /// <summary>
        /// Loads the cached category table on first read and reuses it for every recursive call in
        /// this page instance; the setter can replace it before rendering.
        /// </summary>
        public DataTable CustomClass_DataTable
        {
            get
            {
                if (_CustomClass_DataTable == null)
                {
                    _CustomClass_DataTable = new MelnoLia.BLL.dorbefen_CustomClass().getCacheCustomClass();
                }
                return _CustomClass_DataTable;
            }
            set { _CustomClass_DataTable = value; }
        }

        #region 获取第一层分类
        /// <summary>
        /// 获取第一层分类
        /// </summary>
        /// <returns></returns>
        protected void GetListClass(int pid)
        {

            DataTable dt = CustomClass_DataTable;

            // Only direct children of pid are selected; the parent links must form a tree, since a
            // row reachable from its own subtree would recurse without end.
            DataRow[] drs = dt.Select("cc_p_id=" + pid);
            int id = 0;
            int next_id = 0;
            for (int i = 0; i < drs.Length; i++)
            {
                id = int.Parse(drs[i]["cc_ID"].ToString());
                next_id = id;
                // Depth is raised before rendering, so top-level rows are at cj 1 and their
                // children at 2.
                cj++;
                // The name is HTML-encoded before Ne adds its icons and padding, so the markup
                // from Ne stays intact while the name itself is escaped.
                string cpname = Ne(cj, pid, HttpUtility.HtmlEncode(drs[i]["cc_Name"].ToString()), drs[i]["cc_Type"].ToString());

                string cpurl = string.Empty;
                StringBuilder sbstr = new StringBuilder(str.ToString());

                sbstr.Replace("{0}", id.ToString());
                sbstr.Replace("{1}", cpname);
                // The delete link puts the name inside a quoted JavaScript string, so JsEncode
                // escapes every character that is not a letter or digit.
                sbstr.Replace("{2}", JsEncode(drs[i]["cc_Name"].ToString()));
                // cpurl is filled by reference in the same call that returns the label, so {4} can
                // only be replaced after {3}.
                sbstr.Replace("{3}", Get_o_table(drs[i]["cc_ID"].ToString(), drs[i]["cc_ConTable"].ToString(), drs[i]["cc_Type"].ToString(), ref cpurl));
                sbstr.Replace("{4}", cpurl);
                strHTML.Append(sbstr.ToString());

                // Recursing right after appending the row places each category's descendants
                // directly below it.
                GetListClass(next_id);
                // Lowering the depth after the children are done restores it for the next sibling.
                cj--;
            }
        }
        #endregion

        /// <summary>
        /// 根据自定义分类id，关联表，类型 返回标题连接
        /// </summary>
        /// <param name="ccid"></param>
        /// <param name="cc_o_table"></param>
        /// <param name="cc_type"></param>
        /// <returns></returns>
        protected string Get_o_table(string ccid, string cc_o_table, string cc_type, ref string conurl_)
        {

            string tabname = string.Empty;
            string stab = string.Empty;
            if (!string.IsNullOrEmpty(cc_o_table))
            {
                // Split always yields at least one part, so stab is the lowercased text before the
                // first comma; a second part, if any, is kept for the extension link.
                string[] rt_str = cc_o_table.Split(',');
                if (rt_str.Length > 0)
                {
                    stab = rt_str[0].ToLower();
                }
                else
                {
                    stab = cc_o_table.ToLower();
                }
                // Known content tables map to a fixed label and list page; anything else counts as
                // an extension, e.g. "myext,7" with id 12 gives
                // ../Ext/extcon_list.aspx?eid=7&cid=12, and without a comma eid is empty.
                switch (stab)
                {
                    case "dorbefen_article":
                        tabname = "新闻文章";
                        conurl_ = "../BasicContent/Article.aspx?cid=" + ccid;
                        break;
                    case "dorbefen_soft":
                        tabname = "软件下载";
                        conurl_ = "../BasicContent/Soft.aspx?cid=" + ccid;
                        break;
                    case "dorbefen_photoclass":
                        tabname = "相册图片";
                        conurl_ = "../BasicContent/Photo.aspx?cid=" + ccid;
                        break;
                    case "dorbefen_video":
                        tabname = "视频影音";
                        conurl_ = "../BasicContent/Video.aspx?cid=" + ccid;
                        break;
                    case "dorbefen_singlepage":
                        tabname = "单页内容";
                        conurl_ = "../BasicContent/SinglePage.aspx?cid=" + ccid;
                        break;
                    case "dorbefen_special":
                        tabname = "专题内容";
                        conurl_ = "../BasicContent/Special.aspx?cid=" + ccid;
                        break;
                    case "dorbefen_content":
                        tabname = "自定义";
                        conurl_ = "../Content/Content.aspx?cid=" + ccid;
                        break;
                    default:
                        tabname = "扩展类型";
                        conurl_ = "../Ext/extcon_list.aspx?eid=" + (rt_str.Length > 1 ? rt_str[1] : "") + "&cid=" + ccid;
                        break;
                }

                //栏目属性
                switch (cc_type)
                {
                    // Types 2 and 3 override both the label and the link chosen from the table,
                    // but only when cc_o_table is non-empty, since this switch sits inside that
                    // check.
                    case "2":
                        //栏目
                        tabname = "单页栏目";
                        conurl_ = "../BasicContent/SinglePage.aspx";
                        break;
                    case "3":
                        //外部链接
                        tabname = "外部链接";
                        conurl_ = "#";
                        break;
                }
            }
            // An empty or null table name returns an empty label and leaves conurl_ as it was
            // passed in.
            return tabname;
        }

        /// <summary>
        /// 连接导航
        /// </summary>
        /// <param name="x"></param>
        /// <param name="pid"></param>
        /// <param name="cname"></param>
        /// <param name="ctype"></param>
        /// <returns></returns>
        protected string Ne(int x, int pid, string cname, string ctype)
        {
            StringBuilder sbhtml = new StringBuilder();
            // The padding doubles on every pass, so depth x gives 2^x copies of &nbsp;: depth 1
            // gives 2, depth 3 gives 8.
            string str = "&nbsp;";

            for (int i = 0; i < x; i++)
            {
                str += str;
            }
            // Rows with parent 0 get the open-folder icon and no padding; deeper rows get padding
            // with the minus icon, or with the join icon when the type is 1.
            if (pid == 0)
            {
                sbhtml.Append("<img src='../images/folderopen.gif' align='absmiddle'/> " + cname);
            }
            else
            {
                sbhtml.Append(str + "<img src='../images/minus.gif' align='absmiddle'/> " + cname);
                if (ctype == "1")
                {
                    //说明是单页，没有子栏目
                    sbhtml = new StringBuilder();
                    sbhtml.Append(str + "<img src='../images/joinbottom.gif'  align='absmiddle'/> " + cname);
                }

            }
            // A row whose name equals this literal replaces all of the above with the home icon
            // and no padding, at any depth.
            if (cname == "首页")
            {
                sbhtml = new StringBuilder();
                sbhtml.Append("<img src='../images/home.gif'  align='absmiddle'/> " + cname);
            }

            return sbhtml.ToString();

        }

        private static string JsEncode(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (char.IsLetterOrDigit(c))
                    sb.Append(c);
                else
                    sb.Append("\\u").Append(((int)c).ToString("x4"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 层次
        /// </summary>
        public int cj = 0;
        public string html = "";
	}
}
