/*
 * Holds one type entry as a serializable object whose properties only store and return values.
 * fro_ID starts at 0, both strings at null and fro_AddTime with no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_FromType
    {
        public dorbefen_FromType()
        { }
        #region Model
        private int _fro_id;
        private string _fro_typename;
        private   string _fro_htmlcode;
        private DateTime? _fro_addtime;
        public int fro_ID
        {
            set { _fro_id = value; }
            get { return _fro_id; }
        }
        public string fro_TypeName
        {
            set { _fro_typename = value; }
            get { return _fro_typename; }
        }
        /// <summary>
        /// fro_HtmlCode is stored exactly as given. This class does no encoding or checking of the
        /// markup.
        /// </summary>
        public string fro_HtmlCode
        {
            set { _fro_htmlcode = value; }
            get { return _fro_htmlcode; }
        }
        public DateTime? fro_AddTime
        {
            set { _fro_addtime = value; }
            get { return _fro_addtime; }
        }
        #endregion Model

    }
}
