/*
 * Holds one administrator record as a plain data object: an integer id, login and contact strings,
 * a lock flag, two spare text fields and a nullable add time. Every property simply stores to or
 * returns its backing field, with no validation, trimming or hashing, so whatever a caller assigns
 * is what another caller reads back. Value-type defaults apply until set, so adm_ID is 0 and
 * adm_Unlock is false.
 */
using System;
namespace MelnoLia.Model
{
    /// <summary>
    /// 管理员表
    /// </summary>
    public class dorbefen_AdminInfo
    {
        #region Model

        private int _adm_id;
        private string _adm_uname;
        private string _adm_upassword;
        /// <summary>
        /// A plain bool cannot express an unknown state, and a new instance reads false until it is
        /// assigned.
        /// </summary>
        private bool _adm_unlock;
        private string _adm_truename;
        private string _adm_email;
        private string _adm_mphone;
        /// <summary>
        /// The two spare fields have no fixed meaning in this class. The doc comment says adm_con2
        /// holds a department or class, but any string is accepted.
        /// </summary>
        private string _adm_con1;
        private string _adm_con2;
        /// <summary>
        /// Nullable so a record can exist without a timestamp, and nothing here fills it in
        /// automatically.
        /// </summary>
        private DateTime? _adm_addtime;
        /// <summary>
        /// 管理员ID
        /// </summary>
        public int adm_ID
        {
            set { _adm_id = value; }
            get { return _adm_id; }
        }
        /// <summary>
        /// 管理员姓名
        /// </summary>
        public string adm_UName
        {
            set { _adm_uname = value; }
            get { return _adm_uname; }
        }
        /// <summary>
        /// 管理员密码
        /// </summary>
        public string adm_UPassword
        {
            set { _adm_upassword = value; }
            get { return _adm_upassword; }
        }
        /// <summary>
        /// 账户是否锁定
        /// </summary>
        public bool adm_Unlock
        {
            set { _adm_unlock = value; }
            get { return _adm_unlock; }
        }
        /// <summary>
        /// 管理员真实姓名
        /// </summary>
        public string adm_TrueName
        {
            set { _adm_truename = value; }
            get { return _adm_truename; }
        }
        /// <summary>
        /// 管理员邮箱地址
        /// </summary>
        public string adm_Email
        {
            set { _adm_email = value; }
            get { return _adm_email; }
        }
        /// <summary>
        /// 管理员电话号码
        /// </summary>
        public string adm_Mphone
        {
            set { _adm_mphone = value; }
            get { return _adm_mphone; }
        }
        /// <summary>
        /// 备用字段1
        /// </summary>
        public string adm_con1
        {
            set { _adm_con1 = value; }
            get { return _adm_con1; }
        }
        /// <summary>
        /// 备用字段2（部门、班级）
        /// </summary>
        public string adm_con2
        {
            set { _adm_con2 = value; }
            get { return _adm_con2; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? adm_AddTime
        {
            set { _adm_addtime = value; }
            get { return _adm_addtime; }
        }
        #endregion Model

    }
}
