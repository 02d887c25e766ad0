/*
 * Holds one pairing of a role id with a permission id as a serializable object. It has no logic,
 * so both ids start at 0 and rp_AddTime starts with no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model@信息
    /// </summary>
    [Serializable]
    public class dorbefen_RolePermissions
    {
        public dorbefen_RolePermissions()
        { }
        #region Model
        private int _rp_id;
        /// <summary>
        /// rp_R_Id and rp_Per_Id are not checked against any role or permission. Nothing here stops
        /// the same pair from appearing in more than one object.
        /// </summary>
        private int _rp_r_id;
        private int _rp_per_id;
        private DateTime? _rp_addtime;
        /// <summary>
        /// 自增Id
        /// </summary>
        public int rp_ID
        {
            set { _rp_id = value; }
            get { return _rp_id; }
        }
        /// <summary>
        /// 角色编号
        /// </summary>
        public int rp_R_Id
        {
            set { _rp_r_id = value; }
            get { return _rp_r_id; }
        }
        /// <summary>
        /// 权限编号
        /// </summary>
        public int rp_Per_Id
        {
            set { _rp_per_id = value; }
            get { return _rp_per_id; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? rp_AddTime
        {
            set { _rp_addtime = value; }
            get { return _rp_addtime; }
        }
        #endregion Model

    }
}
