/*
 * Registers users and checks for duplicates. RegisterInsert adds a local user record through
 * dorbefen_UsersInfo. When the forum setting IsUse is "1", it also registers the same name,
 * password and email on the Discuz forum through a session. The two check methods query by name or
 * email and report whether any row matches.
 */
using System;
using System.Data;

namespace PelraVio.BLL
{
    public class Register
    {
        /// <summary>
        /// Loaded once by the static constructor and shared by every instance.
        /// </summary>
        public static MelnoLia.Data.Build.DiscuzApiData dad;

        static Register()
        {
            dad = MelnoLia.Config.DiscuzApiData.GetData();
        }
        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="reg_info"></param>
        /// <returns></returns>
        public int RegisterInsert(Model.dorbefen_UsersInfo reg_info)
        {
            // Stays 0 when reg_info is null or Add throws; otherwise holds Add's result.
            int flag = 0;

            try
            {
                if (reg_info != null)
                {
                    //添加用户
                    dorbefen_UsersInfo uinfo = new dorbefen_UsersInfo();
                    flag = uinfo.Add(reg_info);
                    //添加论坛用户
                    try
                    {
                        // A forum failure is swallowed here, so the local insert result is still
                        // returned.
                        if (dad.IsUse == "1")
                        {
                            global::Discuz.Toolkit.DiscuzSession uSession = PelraVio.Discuz.DiscuzSessionHelper.GetSession();
                            uSession.Register(reg_info.ui_Name, reg_info.ui_Password, reg_info.ui_Email, false);
                        }
                    }
                    catch 
                    { }
                
                }
            }
            catch
            { }

            return flag;
        }

        /// <summary>
        /// 检测用户名是否重复
        /// </summary>
        /// <param name="uname"></param>
        /// <returns></returns>
        public bool GetUsersInfoIsExName(string uname)
        {
            bool flag = false;
            dorbefen_UsersInfo uinfo = new dorbefen_UsersInfo();
            // Quotes are doubled, so a name like O'Brien becomes 'O''Brien' in the filter; null is
            // searched as an empty name.
            DataSet ds = uinfo.GetList(string.Format("ui_name='{0}'", (uname ?? string.Empty).Replace("'", "''")));
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 检测邮箱是否存在
        /// </summary>
        /// <param name="uemail"></param>
        /// <returns></returns>
        public bool GetUsersInfoIsExEmail(string uemail)
        {
            bool flag = false;
            dorbefen_UsersInfo uinfo = new dorbefen_UsersInfo();
            // Same as the name check, but filters on ui_email.
            DataSet ds = uinfo.GetList(string.Format("ui_email='{0}'", (uemail ?? string.Empty).Replace("'", "''")));
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                    flag = true;
            }
            return flag;
        }
    }
}
