/*
 * Checks whether an administrator holds a permission sign. One overload loads the admin's role
 * links, queries vRolePermissions for those roles and filters the result by per_Sign. The other
 * searches a table supplied by the caller for a Sign and AccountId pair.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelnoLia.Data.Model;
using MelnoLia.Basic.BLL;
using System.Data;
using MelnoLia.Utility;


namespace MelnoLia.Basic
{
    /// <summary>
    /// 权限对象
    /// </summary>
    public static class PermissionService
    {
        /// <summary>
        /// 检查是否具有指定权限
        /// </summary>
        /// <param name="_user"></param>
        /// <param name="permissionSign"></param>
        /// <returns></returns>
        public static bool IsValid(MelnoLia.Data.Model.dorbefen_AdminInfo _user,string permissionSign)
        {
            bool result = false;
            // A null user or an adm_ID that converts to 0 is refused without touching the
            // database.
            if (_user!=null  && SafeConvert.ToInt(_user.adm_ID) != 0)
            {
                //既然都登录了，那么权限分先提取一个表。。。
                List<MelnoLia.Data.Model.dorbefen_RolesAdminInfo> rolelist = new BLL.dorbefen_RolesAdminInfo().GetModelList(string.Format("ra_Adm_Id={0}",_user.adm_ID.ToString()));
                   

                StringBuilder builder = new StringBuilder();
                if (rolelist != null && rolelist.Count > 0)
                {
                    int count = 0;
                    foreach (MelnoLia.Data.Model.dorbefen_RolesAdminInfo role in rolelist)
                    {
                        // Commas go only between ids, so roles 2 and 5 give "2,5" for the IN list.
                        // With no roles, no query is run and the result stays false.
                        builder.Append(role.ra_R_Id);
                        if (count != rolelist.Count - 1)
                        {
                            builder.Append(",");
                        }
                        count++;
                    }
                    //得到权限
                    string sql = string.Format("select * from vRolePermissions where rp_R_Id in ({0})", builder.ToString());
                    DataSet dsPermissionList = DbHelperSQL.Query(sql);
                    if (dsPermissionList != null && dsPermissionList.Tables[0].Rows.Count > 0)
                    {
                        // The sign is matched with a DataTable.Select filter over the permissions
                        // of all the admin's roles.
                        DataRow[] drsPermission = dsPermissionList.Tables[0].Select(string.Format("per_Sign='{0}'", permissionSign));
                        if (drsPermission != null && drsPermission.Length > 0)
                        {
                            result = true;
                        }
                    }
                }
               
            }
            return result;
        }

        /// <summary>
        /// The table must have Sign and AccountId columns. A null or empty table returns false.
        /// </summary>
        public static bool IsValid(DataTable dt, int _userid, string permissionSign)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] drsPe=dt.Select(string.Format("Sign='{0}' and AccountId={1}",permissionSign, _userid));
                if (drsPe != null && drsPe.Length > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
