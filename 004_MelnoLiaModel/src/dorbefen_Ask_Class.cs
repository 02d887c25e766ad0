/*
 * Holds one message category as a plain data object with an id, a name, a parent reference and a
 * nullable add time, and each property only passes through its private field.
 */
using System;
namespace MelnoLia.Model
{
    /// <summary>
    /// 留言分类表
    /// </summary>
    public class dorbefen_Ask_Class
    {
        #region Model

        private int _ask_class_id;
        private string _ask_class_name;
        /// <summary>
        /// The parent id is a string while the category's own id is an int, so a caller linking
        /// parent to child has to convert between them. A null or empty value is stored as given.
        /// </summary>
        private string _ask_class_parent_id;
        private DateTime? _ask_class_addtime;

        public dorbefen_Ask_Class()
        { }
        /// <summary>
        /// 留言分类ID
        /// </summary>
        public int ask_Class_ID
        {
            set { _ask_class_id = value; }
            get { return _ask_class_id; }
        }
        /// <summary>
        /// 留言分类名称
        /// </summary>
        public string ask_Class_Name
        {
            set { _ask_class_name = value; }
            get { return _ask_class_name; }
        }
        /// <summary>
        /// 上级留言分类ID
        /// </summary>
        public string ask_Class_Parent_Id
        {
            set { _ask_class_parent_id = value; }
            get { return _ask_class_parent_id; }
        }
        /// <summary>
        /// 留言添加时间
        /// </summary>
        public DateTime? ask_Class_AddTime
        {
            set { _ask_class_addtime = value; }
            get { return _ask_class_addtime; }
        }
        #endregion Model

    }
}
