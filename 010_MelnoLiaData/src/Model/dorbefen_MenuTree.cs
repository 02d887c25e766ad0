/*
 * Holds one node of a menu tree as a serializable object. Nodes point to their parent by string
 * through PGuid rather than by object reference, so building the tree is left to the code that
 * loads these rows. Each property reads and writes its field directly. Strings start null, ints
 * start at 0 and both timestamps start with no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// @表实体
    /// </summary>
    [Serializable]
    public class dorbefen_MenuTree
    {
        public dorbefen_MenuTree()
        { }

        #region Model
        private int _id;
        /// <summary>
        /// This is a string, not System.Guid, and its format is never checked.
        /// </summary>
        private string _guid;
        private string _name;
        private   string _namecn;
        /// <summary>
        /// PGuid is matched against another node's Guid only as text. Nothing here checks that the
        /// parent exists, and no case folding is done.
        /// </summary>
        private   string _pguid;
        private   string _href;
        private   string _target;
        /// <summary>
        /// Tax and MenuTreeId are plain ints that start at 0. This class checks no range.
        /// </summary>
        private int _tax;
        private int _menutreeid;
        private   string _pic;
        /// <summary>
        /// OnClick is stored as given. Nothing here encodes or checks the script text.
        /// </summary>
        private   string _onclick;
        private DateTime? _addtime;
        private DateTime? _uptime;
        /// <summary>
        /// 自增Id
        /// </summary>
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// GUID
        /// </summary>
        public string Guid
        {
            set { _guid = value; }
            get { return _guid; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 中文名称
        /// </summary>
        public string NameCn
        {
            set { _namecn = value; }
            get { return _namecn; }
        }
        /// <summary>
        /// 父级Guid
        /// </summary>
        public string PGuid
        {
            set { _pguid = value; }
            get { return _pguid; }
        }
        /// <summary>
        /// 链接地址
        /// </summary>
        public string Href
        {
            set { _href = value; }
            get { return _href; }
        }
        /// <summary>
        /// 跳转窗体
        /// </summary>
        public string Target
        {
            set { _target = value; }
            get { return _target; }
        }
        /// <summary>
        /// 权限指数
        /// </summary>
        public int Tax
        {
            set { _tax = value; }
            get { return _tax; }
        }
        /// <summary>
        /// 菜单游标
        /// </summary>
        public int MenuTreeId
        {
            set { _menutreeid = value; }
            get { return _menutreeid; }
        }
        /// <summary>
        /// 图片
        /// </summary>
        public string Pic
        {
            set { _pic = value; }
            get { return _pic; }
        }
        /// <summary>
        /// Js方法
        /// </summary>
        public string OnClick
        {
            set { _onclick = value; }
            get { return _onclick; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpTime
        {
            set { _uptime = value; }
            get { return _uptime; }
        }
        #endregion
    }
}
