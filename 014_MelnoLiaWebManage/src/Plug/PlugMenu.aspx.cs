/*
 * Renders one plugin's menu as nested table rows inside tbody_cell. BindData looks up the plugin
 * from the id query value and keeps its GUID. GetMenuTree then walks the menu depth-first from
 * MenuId 0, writing each row and then recursing into its children, so every child follows its
 * parent. Each row carries data-tt-id and, below the root, data-tt-parent-id to link it to its
 * parent. GetClassInExist decides whether a row is drawn as a folder or a file and whether to
 * recurse.
 */
using System;
using System.Linq;
using MelnoLia.Web.UI;
using MelnoLia.Basic.BLL;
using MelnoLia.Utility;
namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugMenu : MelnoLia.Web.UI.ManageBasicPage
    {
        public string plugguid = String.Empty;
        public int plugid = 0;
        public MelnoLia.Data.Model.dorbefen_Plug plug = new MelnoLia.Data.Model.dorbefen_Plug();
        /// <summary>
        /// Raised before each row and lowered after its subtree, so during a call it equals the
        /// depth of the current row, and it returns to 0 when the walk ends.
        /// </summary>
        public int lay;//层级
        /// <summary>
        /// Counts every rendered row across all levels and is never reset during the walk.
        /// </summary>
        public int indexNum;//计数器
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                BindData();
            }
        }
        protected void BindData()
        {
            // The query key here is "id", not the "plugid" used by the other plugin pages.
            plugid = SafeConvert.ToInt(xytools.url_get("id"));
            plug = new dorbefen_Plug().GetModel(plugid);

            // Without a plugin, tbody_cell is left empty.
            if (plug != null)
            {
                plugguid = plug.PlugGuid;
                // tbody_cell is passed by ref, but the walk only adds controls to it and never
                // reassigns it.
                GetMenuTree(0, ref tbody_cell);
            }

        }

        /// <summary>
        /// 取得菜单树
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="hgc"></param>
        public void GetMenuTree(int pid, ref System.Web.UI.HtmlControls.HtmlGenericControl hgc)
        {
            MelnoLia.Basic.PlugServer xb = new MelnoLia.Basic.PlugServer();
            // The full menu table is fetched on every call, and GetClassInExist fetches it once
            // more per row.
            System.Data.DataTable dtMenu = xb.MenuTreeList();
            if (dtMenu != null && dtMenu.Rows.Count > 0)
            {
                // Selects the children of pid within this plugin only. On the first call pid is 0,
                // which picks root entries such as the default menu DesignPlug creates.
                System.Data.DataRow[] drMenu = dtMenu.Select("MenuId=" + pid + " and PlugGuid='" + plugguid + "'");
                int id = 0;
                int upid = 0;
                string showimg = String.Empty;
                foreach (System.Data.DataRow dr in drMenu)
                {
                    lay = lay + 1;
                    id = SafeConvert.ToInt(dr["Id"], 1);
                    upid = SafeConvert.ToInt(dr["MenuId"], 0);
                    // The name is HTML-encoded because it is concatenated into raw markup below.
                    string cname = System.Web.HttpUtility.HtmlEncode(SafeConvert.ToString(dr["Name"]));

                    bool isexist = GetClassInExist(id);//是否存在子栏目
                    System.Web.UI.HtmlControls.HtmlTableRow r = new System.Web.UI.HtmlControls.HtmlTableRow();
                    System.Web.UI.HtmlControls.HtmlTableCell c1 = new System.Web.UI.HtmlControls.HtmlTableCell();
                    System.Web.UI.HtmlControls.HtmlTableCell c2 = new System.Web.UI.HtmlControls.HtmlTableCell();
                    System.Web.UI.HtmlControls.HtmlTableCell c3 = new System.Web.UI.HtmlControls.HtmlTableCell();
                    System.Web.UI.HtmlControls.HtmlGenericControl shownamespan = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
                    System.Web.UI.HtmlControls.HtmlGenericControl infotypespan = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
                    System.Web.UI.HtmlControls.HtmlGenericControl moneyclass = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
                    // Both branches build the same PlugModify.aspx link and differ only in the
                    // folder or file class.
                    if (isexist)
                    {
                        c1.Controls.Add(new System.Web.UI.LiteralControl("<span class='folder'><a href=\"PlugModify.aspx?Id=" + id + "&plugid=" + plugid + "&plugguid=" + plugguid + "\">" + cname + "</a></span>"));
                    }
                    else
                    {
                        c1.Controls.Add(new System.Web.UI.LiteralControl("<span class='file'><a href=\"PlugModify.aspx?Id=" + id + "&plugid=" + plugid + "&plugguid=" + plugguid + "\">" + cname + "</a></span>"));
                    }
                    // The second and third cells hold empty spans, giving every row three columns.
                    c2.Controls.Add(infotypespan);
                    c3.Controls.Add(moneyclass);
                    r.Attributes.Add("data-tt-id", id.ToString());
                    // Root rows get no parent attribute, so only nested rows point at a parent
                    // row.
                    if (upid != 0)
                    {
                        r.Attributes.Add("data-tt-parent-id", upid.ToString());
                    }

                    r.Controls.Add(c1);
                    r.Controls.Add(c2);
                    r.Controls.Add(c3);
                    // The row is appended before its children are added, which keeps each parent
                    // ahead of its children in document order.
                    hgc.Controls.Add(r);
                    if (isexist)
                    {
                        // Recursion depth follows the menu's nesting depth.
                        GetMenuTree(id, ref hgc);
                    }
                    lay = lay - 1;
                    indexNum++;
                }
            }
        }
        /// <summary>
        /// 查找栏目已防有子栏目
        /// </summary>
        /// <param name="cid"></param>
        /// <returns>存在返回真</returns>
        protected bool GetClassInExist(int cid)
        {
            MelnoLia.Basic.PlugServer xb = new MelnoLia.Basic.PlugServer();
            System.Data.DataTable dtMenu = xb.MenuTreeList();

            System.Data.DataRow[] drMenu = dtMenu.Select("MenuId=" + cid + " and PlugGuid='" + plugguid + "'");
            if (drMenu != null && drMenu.Length > 0)
                return true;
            else
                return false;
        }
    }
}
