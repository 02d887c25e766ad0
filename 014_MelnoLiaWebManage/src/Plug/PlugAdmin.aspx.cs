/*
 * Renders a plug's menu as nested table rows for a client-side tree. On the first request,
 * BindData loads the plug given by the id parameter, keeps its guid and default page, and starts
 * GetMenuTree at parent 0. GetMenuTree fetches the whole menu table and selects the rows whose
 * MenuId is the given parent and whose PlugGuid matches. It appends one row per match to
 * tbody_cell and recurses into rows that have children, so each subtree directly follows its
 * parent. The plugguid field must be set before GetMenuTree or GetClassInExist run, because both
 * filter on it.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MelnoLia.Utility;
using MelnoLia.Data.Model;
using MelnoLia.Basic;
using MelnoLia.Action;
using System.Data;

namespace MelnoLia.Web.Manage.Plug
{
    public partial class PlugAdmin : System.Web.UI.Page
    {
        public string plugguid = string.Empty;
        public int plugid = 0;
        public int lay = 0;
        public int indexNum = 0;
        public string default_url = string.Empty;
        public dorbefen_Plug plug = new Data.Model.dorbefen_Plug();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                BindData(); 
            }
        }

        protected void BindData()
        {
            plugid = SafeConvert.ToInt(xytools.url_get("id"));
            plug = new MelnoLia.Basic.BLL.dorbefen_Plug().GetModel(plugid);
            if (plug != null)
            {
                plugguid = plug.PlugGuid;
                if (!string.IsNullOrEmpty(plug.DefaultPage))
                {
                    default_url = plug.DefaultPage;
                }

                GetMenuTree(0, ref tbody_cell);
            }

        }

        public void GetMenuTree(int pid, ref System.Web.UI.HtmlControls.HtmlGenericControl hgc)
        {
            PlugServer car = new PlugServer();
            DataTable dt = car.MenuTreeList();
            if (dt == null || !(dt.Rows.Count > 0))
            {
                return;
            }

            DataRow[] drs = dt.Select(string.Format("MenuId={0} and PlugGuid='{1}'", pid, plugguid));
            int id = 0;
            int pids = 0;
            string title = string.Empty;
            foreach (DataRow dr in drs)
            {
                // lay tracks the nesting depth. It is raised before a row and lowered after its
                // subtree, so it is 1 for root rows and 2 for their children.
                lay++;
                id = SafeConvert.ToInt(dr["Id"], 1);
                pids = SafeConvert.ToInt(dr["MenuId"], 0);
                string name = HttpUtility.HtmlEncode(SafeConvert.ToString(dr["Name"]));
                string url = HttpUtility.HtmlAttributeEncode(SafeConvert.ToString(dr["Href"]));
                // A row is drawn as a folder, and recursed into, only when some row names its Id
                // as MenuId.
                bool YN = GetClassInExist(id);
                System.Web.UI.HtmlControls.HtmlTableRow tr = new System.Web.UI.HtmlControls.HtmlTableRow();
                System.Web.UI.HtmlControls.HtmlTableCell td1 = new System.Web.UI.HtmlControls.HtmlTableCell();
                System.Web.UI.HtmlControls.HtmlGenericControl div = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
                if (YN)
                {                    
                    td1.Controls.Add(new LiteralControl(string.Format("<span class='folder'><a class=\"callifr\" d-href=\"{1}\">{0}</a></span>", name, url)));
                }
                else
                {
                    td1.Controls.Add(new LiteralControl(string.Format("<span class='file'><a class=\"callifr\" d-href=\"{1}\">{0}</a></span>", name, url)));
                }
               
                // These attributes link each row to its parent. Root rows (pid 0) get no parent
                // attribute.
                tr.Attributes.Add("data-tt-id", id.ToString());
                if (pid != 0)
                {
                    tr.Attributes.Add("data-tt-parent-id", pid.ToString());
                }              
                tr.Controls.Add(td1);
            
                hgc.Controls.Add(tr);


                if (YN)
                {
                    GetMenuTree(id, ref hgc);
                }
                lay--;
                // indexNum counts every row emitted across the whole tree, including rows emitted
                // in recursive calls.
                indexNum++;
            }

        }

        /// <summary>
        /// Reports whether cid has children, that is, whether any menu row of this plug uses cid as
        /// its MenuId. The menu table is fetched again on each call.
        /// </summary>
        protected bool GetClassInExist(int cid)
        {
            PlugServer car = new PlugServer();
            DataTable dt = car.MenuTreeList();
            DataRow[] drs = dt.Select(string.Format("MenuId={0} and PlugGuid='{1}'", cid, plugguid));
            if (drs != null && drs.Length > 0)
            {
                return true;
            }
            return false;
        }
    }
}
