/*
 * Register checks and writes user rows through dorbefen_UsersInfo: one method inserts a user, and
 * two test whether a user name or an email is already stored by building a quoted filter for
 * GetList.
 */
using System;
using System.Data;
using MelnoLia.Utility;
using UsersCenter.DAL;
using UsersCenter.Model;
namespace UsersCenter.BLL
{
    public class Register
    {
        public int RegisterInsert(UsersCenter.Model.dorbefen_UsersInfo reg_info)
        {
            // Stays 0 when reg_info is null or when Add throws, so callers cannot tell those two
            // cases apart by the result.
            int re=0;
            try
            {
                if (reg_info != null)
                {
                    dorbefen_UsersInfo uinfo = new dorbefen_UsersInfo();
                    re=uinfo.Add(reg_info);
                }
            }
            catch
            {
            }
            return re;
        }

        /// <summary>
        /// 检查用户名是否重复
        /// </summary>
        public bool GetUsersInfoIsExName(string uname)
        {
            bool IsEx = false;
            dorbefen_UsersInfo uinfo = new dorbefen_UsersInfo();
            // Single quotes are doubled before the value is placed in the literal, so a'b becomes
            // ui_name='a''b'; a null name is treated as an empty one.
            DataSet ds = uinfo.GetList("ui_name='"+(uname ?? "").Replace("'", "''")+"'");
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["ui_id"] != null && ds.Tables[0].Rows[0]["ui_id"].ToString() != "")
            {
                IsEx = true;
            }
            return IsEx;
        }

        /// <summary>
        /// 检查邮箱是否重复
        /// </summary>
        public bool GetUsersInfoIsExEmail(string uemail)
        {
            bool IsEx = false;
            dorbefen_UsersInfo uinfo = new dorbefen_UsersInfo();
            DataSet ds = uinfo.GetList("ui_email='"+(uemail ?? "").Replace("'", "''")+"'");
            // Unlike the name check, any returned row counts as a match, whatever its ui_id holds.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                IsEx = true;
            }
            return IsEx;
        }
    }
}
