/*
 * Lists template language rows in a paged grid, filtered by the temid query value and by a keyword
 * typed into a text box. Page_Load reads temid into TemId on every request, because BindData
 * builds its filter from that field. Search, paging and delete each rebuild the WHERE clause and
 * rebind. Delete collects the keys of checked rows through GetSelIDlist and passes them to the BLL
 * as one comma-separated string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelnoLia.Model;

namespace MelnoLia.Web.Manage.Template
{
    public partial class TemLanguageList : System.Web.UI.Page
    {
        private BLL.dorbefen_TemplateLanguage bll = new BLL.dorbefen_TemplateLanguage();
        public int TemId = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // TemId is an instance field that resets to 0 on every request, so it is read again on
            // postbacks; without this, searching or paging would drop the template filter.
            if (Utility.xytools.url_get("temid") != "")
            {
                // A non-numeric temid falls back to 0, and BindData treats 0 as no template
                // filter.
                TemId = Utility.xytools.StringToInt(Utility.xytools.url_get("temid"),0);
            }
            if (!this.Page.IsPostBack)
            {
                btnDelete.Attributes.Add("onclick", "return confirm(\"你确认要删除吗？\")");
                if (Utility.xytools.url_get("temid") != "")
                {
                    TemId = Utility.xytools.StringToInt(Utility.xytools.url_get("temid"),0);
                    // CommandArgument persists across postbacks, so btnAdd_Click can still read
                    // the template ID after later round trips.
                    Button1.CommandArgument = TemId.ToString();
                }
                BindData();
            }
        }

        #region 按钮事件
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            string ids = GetSelIDlist();
            // When nothing is checked, the method returns before calling the BLL.
            if (ids.Trim().Length == 0) return;
            bll.DeleteList(ids);
            BindData();
        }

        #endregion

        #region 数据处理
        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindData()
        {
            DataSet ds = new DataSet();
            System.Text.StringBuilder strWhere = new System.Text.StringBuilder();
            // Example: TemId 3 and keyword a'b give "TemId=3 and ChineseValue like '%a''b%'".
            // Doubling the quote keeps the keyword inside the SQL literal.
            if (TemId != 0)
            {
                strWhere.AppendFormat("TemId={0}", TemId);
            }
            if (txtKeyword.Text.Trim() != "")
            {
                if (strWhere.ToString() != "")
                { strWhere.Append(" and "); }
                strWhere.AppendFormat("ChineseValue like '%{0}%'", txtKeyword.Text.Trim().Replace("'", "''"));
            }
            ds = bll.GetList(strWhere.ToString());
            gridView.DataSource = ds;
            gridView.DataBind();
        }
        #endregion

        protected void gridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new index is set before rebinding so that the refreshed data shows the requested
            // page.
            gridView.PageIndex = e.NewPageIndex;
            BindData();
        }

        protected void gridView_OnRowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            { 
            }
        }
        protected void gridView_RowDataBound(object sender, GridViewRowEventArgs e) {
            e.Row.Attributes.Add("style","background:#FFF");
            // Only data rows hold the LinkButton1 delete link that needs a confirm prompt. The
            // white background above is applied to every row, header included.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LinkButton del = (LinkButton)e.Row.FindControl("LinkButton1");
                del.Attributes.Add("onclick", "return confirm(\"你确认要删除吗\")");
            }
        }

        protected void gridView_RowDeleting(object sender, GridViewDeleteEventArgs e) {
        }

        /// <summary>
        /// Walks only the rows of the page now shown and reads DataKeys at the same index. Example:
        /// if the rows with keys 4 and 9 are checked, the string builds as "4,9," and the trailing
        /// comma is cut at its last index to give "4,9".
        /// </summary>
        private string GetSelIDlist()
        {
            string IsSelect = "";
            bool state = false;
            for (int i = 0; i < this.gridView.Rows.Count; i++)
            {
                CheckBox cbx = (CheckBox)this.gridView.Rows[i].FindControl("DeleteThis");
                if (cbx != null && cbx.Checked)
                {
                    state = true;
                    if (gridView.DataKeys[i].Value != null)
                    { IsSelect = IsSelect + gridView.DataKeys[i].Value.ToString() + ","; }
                }
            }
            if (state)
                IsSelect = IsSelect.Substring(0, IsSelect.LastIndexOf(","));
            return IsSelect;

        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // The template ID comes from the clicked button's CommandArgument, which was set on
            // first load.
            Button btn = (Button)sender;
            Utility.xytools.href_url("TemLanguageAdd.aspx?temid=" + btn.CommandArgument.ToString());
        }

     
    }
}
