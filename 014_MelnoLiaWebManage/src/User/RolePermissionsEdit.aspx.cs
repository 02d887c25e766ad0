/*
 * Edits one role's name and its set of permissions. On the first request the rid request value
 * picks the role. Its name fills the text box, and its rows from dorbefen_ViewRolePermissions are
 * loaded into dtrpList. Each checkbox in panPermissions is then ticked when dtrpList holds the id
 * stored in its ToolTip. On save, the role id is read back from the hidden field, dtrpList is
 * reloaded and the role name is updated. Each checkbox's state is then compared with dtrpList to
 * add or delete role-permission rows.
 */
namespace MelnoLia.Web.Manage.User 
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Drawing.Imaging;

    using MelnoLia.Basic.BLL;
    using MelnoLia.BLL.DataCenter;
    using MelnoLia.Basic.Files;
    using MelnoLia.Basic.EntityCache;
    using MelnoLia.Data.Model;
    using MelnoLia.Parse;
    using MelnoLia.Utility;
    using MelnoLia.Action;
    using MelnoLia.Parse.Files;
    using MelnoLia.Parse.BrowseInfo.Url;
    using MelnoLia.Web.UI;
    public partial class RolePermissionsEdit : ManageBasicPage
    {
       public DataSet rpList;
       /// <summary>
       /// dtrpList is the first table of rpList. InitData must fill it before SetCheckBox or
       /// SetPermissionByPan run, because both filter it.
       /// </summary>
       public DataTable dtrpList;
       protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // A missing or blank rid leaves the form unfilled; a non-numeric rid makes
                // Convert.ToInt32 throw.
                if (Request.Params["rid"] != null && Request.Params["rid"].Trim() != "")
                {
                    int rid = Convert.ToInt32(Request.Params["rid"]);
                    ShowInfo(rid);
                }

            }
        }
       private void ShowInfo(int Id)
       {
           // Keeping the id in the hidden field lets btn_Save_Click recover it on postback without
           // the query string.
           hidRoleId.Value = Id.ToString();

           MelnoLia.Data.Model.dorbefen_Roles roles = new MelnoLia.Data.Model.dorbefen_Roles();
           roles = new MelnoLia.Basic.BLL.dorbefen_Roles().GetModel(Id);
           this.txtRoleName.Text = roles.r_Name;
           InitData(Id);
           InitPermissions(Id);
           

       }
       #region 加载角色权限的值
       protected void InitData(int RoleId)
       {
           // Loads every view row for the role; RoleId 3, for example, gives the filter rp_R_Id=3.
           rpList = DbHelperSQL.Query(string.Format("select * from dorbefen_ViewRolePermissions where rp_R_Id={0}", RoleId));
           dtrpList = rpList.Tables[0];
       }

       //设置某个面板内所有CheckBox的选项
       public void InitPermissions(int RoleId)
       {
           // Only direct children of panPermissions are scanned, so checkboxes nested inside other
           // controls are not reached.
           for (int i = 0; i < panPermissions.Controls.Count; i++)
           {
               if (panPermissions.Controls[i] is CheckBox)
               {
                   CheckBox cb = (CheckBox)panPermissions.Controls[i];
                   SetCheckBox(ref cb);
               }
           }
       }
        //根据权限ID获取CheckBox选中
       public void SetCheckBox(ref CheckBox cb) 
        {
            // A checkbox with no ToolTip carries no permission id and keeps its current state.
            if (cb.ToolTip == string.Empty)
                return;
            // The ToolTip text is the permission id: a ToolTip of 7 selects rows with rp_Per_Id=7.
            // Any match ticks the box and no match clears it.
            DataRow[] drs = dtrpList.Select(string.Format("rp_Per_Id={0}",cb.ToolTip));
            if (drs.Length>0)
            {
                cb.Checked=true;
            }
            else
            {
                cb.Checked=false;
            }
       }
       #endregion
       #region 保存角色权限
       protected void btn_Save_Click(object sender, EventArgs e)
       {

           int RoleId = SafeConvert.ToInt(hidRoleId.Value, 0);
           // Page fields are not kept between requests, so dtrpList must be reloaded here before
           // SetPermissionByPan compares against it.
           InitData(RoleId);

           MelnoLia.Data.Model.dorbefen_Roles roles = new MelnoLia.Data.Model.dorbefen_Roles();
           roles.r_ID = RoleId;
           // Saving the role also stamps r_AddTime with the current time.
           roles.r_AddTime = DateTime.Now;
           roles.r_Name = txtRoleName.Text;
           new MelnoLia.Basic.BLL.dorbefen_Roles().Update(roles);

           
           SetPermissionByPan(RoleId, panPermissions);
           // The alert and redirect to the role list come only after all permission rows have been
           // reconciled.
           xytools.web_alert("保存成功！", "RolePermissionsList.aspx");
       }
        //遍历面板内的控件保存权限
       protected void SetPermissionByPan(int RoleId, Control _pan)
       {
           for (int i=0;i<_pan.Controls.Count;i++)
           {
               if (_pan.Controls[i] is CheckBox)
               {
                   CheckBox cb = (CheckBox)panPermissions.Controls[i];
                   if (cb.ToolTip == string.Empty)
                       continue;
                   // Each checkbox is reconciled with the stored rows. Checked and absent adds a
                   // row; checked and present is skipped. Unchecked and present deletes a row;
                   // unchecked and absent does nothing.
                   DataRow[] dr = dtrpList.Select(string.Format("rp_Per_Id={0}", cb.ToolTip));
                   if (cb.Checked)
                   {
                       if (dr.Length > 0)
                           continue;
                       MelnoLia.Data.Model.dorbefen_RolePermissions rolePermissions = new MelnoLia.Data.Model.dorbefen_RolePermissions();
                       rolePermissions.rp_AddTime = DateTime.Now;
                       rolePermissions.rp_Per_Id = SafeConvert.ToInt(cb.ToolTip);
                       rolePermissions.rp_R_Id = SafeConvert.ToInt(RoleId);
                       new MelnoLia.Basic.BLL.dorbefen_RolePermissions().Add(rolePermissions);
                   }
                   else
                   {
                       if (dr.Length > 0)
                       {
                           // The row to delete is found by the rp_ID of the first matching view
                           // row.
                           new MelnoLia.Basic.BLL.dorbefen_RolePermissions().Delete(SafeConvert.ToInt(dr[0]["rp_ID"]));
                       }
                   }
               }
           }
       }
       #endregion
    }
}
