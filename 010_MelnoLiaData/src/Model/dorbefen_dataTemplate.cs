/*
 * Holds one template entry as a serializable object. It is linked to other data by int ids, and
 * its control and content text is stored unparsed. Each property reads and writes its field
 * directly, so ints start at 0, strings at null and both timestamps with no value. The file name
 * is lowercase while the class is dorbefen_DataTemplate, so search by the class name.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
   [Serializable]
    public class dorbefen_DataTemplate
    {
        public dorbefen_DataTemplate()
        { }
        #region Model
        private int _id;
        private  string _templatename;
        /// <summary>
        /// TemplateId and TemplateProjectId are plain ints. Nothing here checks that they refer to
        /// existing rows.
        /// </summary>
        private int _templateid;
        private int _templateprojectid;
        /// <summary>
        /// Sort accepts any int, including duplicates and negatives. This class does no ordering.
        /// </summary>
        private   int _sort;
        /// <summary>
        /// Control and Content are stored as raw text and are not parsed or checked here.
        /// </summary>
        private   string _control;
        private   string _content;
        /// <summary>
        /// Validate is an int, not a bool, so callers decide what each value means.
        /// </summary>
        private   int _validate;
        private   string _remarks;
        /// <summary>
        /// UpTime and AddTime are never set here and stay null until assigned.
        /// </summary>
        private DateTime? _uptime;
        private DateTime? _addtime;
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string TemplateName
        {
            set { _templatename = value; }
            get { return _templatename; }
        }
        public int TemplateId
        {
            set { _templateid = value; }
            get { return _templateid; }
        }
        public int TemplateProjectId
        {
            set { _templateprojectid = value; }
            get { return _templateprojectid; }
        }
        public int Sort
        {
            set { _sort = value; }
            get { return _sort; }
        }
        public string Control
        {
            set { _control = value; }
            get { return _control; }
        }
        public string Content
        {
            set { _content = value; }
            get { return _content; }
        }
        public int Validate
        {
            set { _validate = value; }
            get { return _validate; }
        }
        public string Remarks
        {
            set { _remarks = value; }
            get { return _remarks; }
        }
        public DateTime? UpTime
        {
            set { _uptime = value; }
            get { return _uptime; }
        }
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model

    }
}
