/*
 * Holds one text value for a field of another table as a serializable object. Every property
 * stores and returns its field directly. Unlike most timestamps in these models, AddTime is a
 * non-nullable DateTime that is filled in when the object is built.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_Language
    {
        public dorbefen_Language()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// FromTable, FieldName and FieldId are separate values. Nothing here checks that they name
        /// an existing table, column or row.
        /// </summary>
        private string _fromtable;
        private string _fieldname;
        private int _fieldid;
        private   string _fieldvalue;
        /// <summary>
        /// LanguageType is a plain int that starts at 0, and any value is accepted.
        /// </summary>
        private   int _languagetype;
        /// <summary>
        /// DateTime.Now is read when the object is constructed, not when it is saved, and it is
        /// local machine time. Binary deserialization does not run field initializers, so a
        /// deserialized object keeps its stored time.
        /// </summary>
        private DateTime _addtime=DateTime.Now;
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string FromTable
        {
            set { _fromtable = value; }
            get { return _fromtable; }
        }
        public string FieldName
        {
            set { _fieldname = value; }
            get { return _fieldname; }
        }
        public int FieldId
        {
            set { _fieldid = value; }
            get { return _fieldid; }
        }
        public string FieldValue
        {
            set { _fieldvalue = value; }
            get { return _fieldvalue; }
        }
        public int LanguageType
        {
            set { _languagetype = value; }
            get { return _languagetype; }
        }
        public DateTime AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model

    }
}
