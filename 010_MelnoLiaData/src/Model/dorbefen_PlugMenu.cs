using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_PlugMenu
    {
        /// <summary>
        /// A new item has its ints at 0 and its strings and AddTime null.
        /// </summary>
        public dorbefen_PlugMenu()
        { }
        #region Model
        private int _id;
        private string _name;
        private   string _href;
        /// <summary>
        /// MenuId is an int. Nothing here checks that a matching menu exists.
        /// </summary>
        private int _menuid;
        /// <summary>
        /// Tax is a plain int with no range check.
        /// </summary>
        private int _tax;
        /// <summary>
        /// Stored as text. Nothing here checks that an dorbefen_Plug with this PlugGuid exists.
        /// </summary>
        private   string _plugguid;
        private DateTime? _addtime;
        /// <summary>
        /// 自增Id
        /// </summary>
        public int Id
        {
            set { _id = value; }
            get { return _id; }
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
        /// 链接地址
        /// </summary>
        public string Href
        {
            set { _href = value; }
            get { return _href; }
        }
        /// <summary>
        /// 菜单编号
        /// </summary>
        public int MenuId
        {
            set { _menuid = value; }
            get { return _menuid; }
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
        /// 插件GUID
        /// </summary>
        public string PlugGuid
        {
            set { _plugguid = value; }
            get { return _plugguid; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model

    }
}
