/*
 * Edits a role's name and the menu-tree permissions it holds. On every request, OnInit walks
 * MenuTreeServer's list depth-first from parent 0 and builds a table row with one checkbox for
 * each menu node. Each checkbox's ToolTip carries the permission sign "MENUTREE_<id>", and a
 * permission row is created for any node that lacks one. Because the boxes exist before posted
 * data is applied, their checked state survives a postback for btnSave_Click. On a first load with
 * an id, ShowInfo fills the role fields and ticks the boxes the role already holds. Saving updates
 * the role, and SetPermissionByTr adds or deletes role-permission links to match the boxes.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MelnoLia.Basic.BLL;
using MelnoLia.Data.Model;
using MelnoLia.Utility;
using MelnoLia.Basic;
using System.Data.SqlClient;
using MelnoLia.Web.UI;
namespace MelnoLia.Web.Manage.User
{
    public class RoleMenuTree : ManageBasicPage
    {
        /// <summary>
        /// Set by InitData: rpList and dtrpList hold the role's current links, and
        /// dtPermissionsList holds every permission. They are null until InitData runs, so
        /// SetCheckBox and SetPermissionByTr must run after it.
        /// </summary>
        public DataSet rpList;
        public DataTable dtrpList;
        public DataTable dtPermissionsList;
        protected HtmlForm f2;
        protected Label lblId;
        protected HiddenField HiddenField_id;
        protected TextBox txtName;
        protected HiddenField txtCreateAccountId;
        protected HiddenField txtRefreshAccountId;
        protected HiddenField txtCreateTime;
        protected HiddenField txtRefreshTime;
        protected Panel panMenuTree;
        protected HtmlGenericControl tbody_cell;
        protected Button btnSave;
        protected Button btnCancle;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (Request.Params["id"] != null && Request.Params["id"].Trim() != "")//修改
                {
                    // Convert.ToInt32 throws FormatException for a non-numeric id.
                    int id = Convert.ToInt32(Request.Params["id"]);
                    ShowInfo(id);
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The tree is built here rather than in Page_Load, so the checkboxes exist on
            // postbacks too and the saved state can be read from them.
            BindData();
        }
        #region 绑定菜单树
        protected void BindData()
        {
            GetMenuTree(0, ref tbody_cell);
        }
        /// <summary>
        /// Incremented when a node is entered and decremented after its subtree, so during the walk
        /// it equals the current nesting depth.
        /// </summary>
        public int lay = 0;
        /// <summary>
        /// 主菜单
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="hgc"></param>
        public void GetMenuTree(int pid, ref System.Web.UI.HtmlControls.HtmlGenericControl hgc)
        {
            // Rows whose MenuTreeId equals pid are the children of pid. The first call passes 0,
            // so top-level nodes are those with MenuTreeId 0.
            var drss = Basic.MenuTreeServer.MenuTreeList().Select(string.Format("MenuTreeId={0}",pid));
            int menuid = 0;
            int parentId = 0;
            string ifname = string.Empty;
            string classname = string.Empty;
            foreach (DataRow dr in drss)
            {
                lay++;
                menuid = SafeConvert.ToInt(dr["Id"],0);
                parentId = SafeConvert.ToInt(dr["MenuTreeId"],0);
                string menutitle = SafeConvert.ToString(dr["Name"]);
                //判断是否有子栏目
                bool flag = GetClassInExist(menuid);
                //生成一个tr存放菜单
                HtmlTableRow htr = new HtmlTableRow();
                HtmlTableCell htd = new HtmlTableCell();
                CheckBox ckb = new CheckBox();
                ckb.Text = menutitle;
                // The sign ties a menu node, its permission row and its checkbox together, e.g.
                // menu id 15 gives "MENUTREE_15".
                string per_sign = "MENUTREE_"+ menuid;
                DataSet ds = new Basic.BLL.dorbefen_Permissions().GetList(
                    string.Format("per_Sign='{0}' ",
                    per_sign));
                // An existing permission row supplies the tooltip. Otherwise a row named from the
                // menu title is added first, so SetPermissionByTr can later find a per_ID for
                // every box.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    ckb.ToolTip = SafeConvert.ToString(ds.Tables[0].Rows[0]["per_Sign"]);
                }
                else
                {
                    Data.Model.dorbefen_Permissions mdl = new Data.Model.dorbefen_Permissions();
                    mdl.per_AddTime = DateTime.Now;
                    mdl.per_Cid = 0;
                    mdl.per_Name = "菜单_" + menutitle;
                    mdl.per_Sign = per_sign;
                    new Basic.BLL.dorbefen_Permissions().Add(mdl).ToString();
                    ckb.ToolTip = per_sign;
                }
                // The checkbox is the first control of the cell, and the cell is the first control
                // of the row. InitPermissions and SetPermissionByTr depend on this
                // Controls[0].Controls[0] path.
                htd.Controls.Add(ckb);
                //绑定栏目的等级关系
                htr.Attributes.Add("data-tt-id", menuid.ToString());
                //绑定隶属栏目
                if (parentId != 0 && parentId != 0)
                {
                    // Top-level nodes (parent 0) get only data-tt-id, while children also name
                    // their parent through data-tt-parent-id.
                    htr.Attributes.Add("data-tt-parent-id", parentId.ToString());
                }
                //绑定td到tr
                htr.Controls.Add(htd);
                //绑定tr到容器
                hgc.Controls.Add(htr);

                // Child rows are added to the same container right after their parent. The rows
                // form one flat list in depth-first order, e.g. root 1, child 4, grandchild 9,
                // then root 2.
                if (flag)
                {
                    GetMenuTree(menuid, ref hgc);
                }
                lay--;
            }
        }
        protected static bool GetClassInExist(int cid)
        {
            // A node has children when any row names it as its MenuTreeId, the same test
            // GetMenuTree uses to collect children.
            var Drs = Basic.MenuTreeServer.MenuTreeList().Select(string.Format("MenuTreeId={0}", cid));
            if (Drs != null && Drs.Length > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="RoleId"></param>
        protected void InitData(int RoleId)
        {
            // The rows for RoleId must provide per_Sign and rp_ID, which SetCheckBox and
            // SetPermissionByTr look up.
            rpList = DbHelperSQL.Query(
                string.Format("select * from vRolePermissions where rp_R_Id={0}  ",
                RoleId));
            var dbRes = DbHelperSQL.Query(
                string.Format("select * from dorbefen_Permissions  "
                ));
            dtPermissionsList = dbRes.Tables[0];
            dtrpList = rpList.Tables[0];
        }
        private void ShowInfo(int Id)
        {
            Basic.BLL.dorbefen_Roles bll = new Basic.BLL.dorbefen_Roles();
            Data.Model.dorbefen_Roles model = bll.GetModel(Id);
            // If GetModel returns null for an unknown id, this line throws NullReferenceException.
            this.HiddenField_id.Value = model.r_ID.ToString();
            this.lblId.Text = model.r_ID.ToString();
            this.txtName.Text = model.r_Name;
            // These hidden fields are posted back to btnSave_Click, which uses only the create
            // time, so saving sets r_AddTime to the moment the edit page was first shown.
            this.txtCreateAccountId.Value = "0";
            this.txtRefreshAccountId.Value = "0";
            this.txtCreateTime.Value = DateTime.Now.ToString();
            this.txtRefreshTime.Value = DateTime.Now.ToString();
            // InitData must come first because SetCheckBox reads dtrpList.
            InitData(Id);
            InitPermissions(Id);
        }
        /// <summary>
        /// 把已有的权限添加到页面上
        /// </summary>
        /// <param name="RoleId"></param>
        public void InitPermissions(int RoleId)
        {
            // Only direct children of tbody_cell are examined, which still covers every level
            // since GetMenuTree adds all rows to that one container.
            int linecount = tbody_cell.Controls.Count;
            for (int j = 0; j < linecount; j++)
            {
                if (tbody_cell.Controls[j] is HtmlTableRow)
                {
                    if (tbody_cell.Controls[j].Controls[0].Controls[0] is System.Web.UI.WebControls.CheckBox)
                    {
                        System.Web.UI.WebControls.CheckBox untime_able = (System.Web.UI.WebControls.CheckBox)tbody_cell.Controls[j].Controls[0].Controls[0];
                        SetCheckBox(ref untime_able);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化绑定
        /// </summary>
        /// <param name="cb"></param>
        public void SetCheckBox(ref CheckBox cb)
        {
            // A box without a sign is left as it is.
            if (cb.ToolTip == string.Empty)
            {
                return;
            }
            // A box is ticked exactly when one of the role's rows has its sign; the sign is quoted
            // inside the DataTable filter expression.
            DataRow[] drs = dtrpList.Select(string.Format("per_Sign='{0}'", cb.ToolTip));
            if (drs.Length > 0)
            {
                cb.Checked = true;
            }
            else
            {
                cb.Checked = false;
            }
        }
        /// <summary>
        /// 保存权限
        /// </summary>
        /// <param name="RoleId"></param>
        protected void SetPermissionByTr(int RoleId, Control _pan)
        {
            // For each row: checked and linked, nothing changes; checked and unlinked, a link is
            // added; unchecked and linked, that link's rp_ID is deleted; unchecked and unlinked,
            // nothing changes.
            for (int j = 0; j < _pan.Controls.Count; j++)
            {
                if (_pan.Controls[j] is HtmlTableRow)
                {
                    if (_pan.Controls[j].Controls[0].Controls[0] is System.Web.UI.WebControls.CheckBox)
                    {
                        System.Web.UI.WebControls.CheckBox untime_able = (System.Web.UI.WebControls.CheckBox)_pan.Controls[j].Controls[0].Controls[0];
                        if (untime_able.ToolTip == string.Empty)
                        {
                            continue;
                        }
                        DataRow[] drs = dtrpList.Select(string.Format("per_Sign='{0}'", untime_able.ToolTip));
                        if (untime_able.Checked)
                        {
                            if (drs.Length > 0)
                            {
                                continue;
                            }
                            else
                            {
                                Data.Model.dorbefen_RolePermissions rp = new Data.Model.dorbefen_RolePermissions();
                                rp.rp_AddTime = DateTime.Now;
                                int per_ID = 0;
                                if (drs == null || drs.Length == 0)
                                {
                                    // The per_ID comes from the full permission list by sign,
                                    // which relies on the row GetMenuTree made sure exists for
                                    // every box.
                                    drs = dtPermissionsList.Select(string.Format("per_Sign='{0}'", untime_able.ToolTip));
                                    per_ID = SafeConvert.ToInt(drs[0]["per_ID"], -1);
                                }
                                else
                                {
                                    per_ID = SafeConvert.ToInt(drs[0]["per_ID"], -1);
                                }
                                rp.rp_Per_Id = per_ID;
                                rp.rp_R_Id = SafeConvert.ToInt(RoleId);
                                new Basic.BLL.dorbefen_RolePermissions().Add(rp);
                            }
                        }
                        else
                        {
                            if (drs.Length > 0)
                            {
                                // Unchecking removes the role's existing link by its rp_ID.
                                new Basic.BLL.dorbefen_RolePermissions().Delete(SafeConvert.ToInt(drs[0]["rp_ID"]));
                            }
                        }
                    }
                }
            }
        }
        protected void btnSave_Click(object sender, EventArgs e)//修改
        {
            // lblId keeps the id ShowInfo set on the first load. If the page was opened without an
            // id it is empty, and int.Parse throws FormatException.
            int id = int.Parse(this.lblId.Text);
            string name = this.txtName.Text;
            int createAccountId = SafeConvert.ToInt(this.txtCreateAccountId.Value);
            int refreshAccountId = SafeConvert.ToInt(this.txtRefreshAccountId.Value);
            DateTime createTime = SafeConvert.ToDateTime(this.txtCreateTime.Value);
            DateTime refreshTime = SafeConvert.ToDateTime(this.txtRefreshTime.Value);

            Data.Model.dorbefen_Roles model = new Data.Model.dorbefen_Roles();
            model.r_ID = id;
            model.r_Name = name;
            model.r_AddTime = createTime;

            Basic.BLL.dorbefen_Roles bll = new Basic.BLL.dorbefen_Roles();
            bll.Update(model);
            // Reloads the role's stored links, so the comparison in SetPermissionByTr uses the
            // current database state rather than the state from the first load.
            InitData(id);

            SetPermissionByTr(id, tbody_cell as Control);

            xytools.web_alert("保存成功！", "RolePermissionsList.aspx");
        }

        protected void btnCancle_Click(object sender, EventArgs e)
        {
            Response.Redirect("RolePermissionsList.aspx");
        }
    }
}
