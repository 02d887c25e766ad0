/*
 * Models one source type: an id, a type name, a block of HTML code and an optional add time.
 */
using System;
namespace MelnoLia.Model
{	/// <summary>
    /// 来源类型
	/// </summary>
    public class dorbefen_FromType
	{
		public dorbefen_FromType()
		{}
		#region Model
        /// <summary>
        /// The ID defaults to 0 until assigned. dorbefen_FromInit.froi_Fro_Id refers to it.
        /// </summary>
        private int _fro_id;
        private string _fro_typename;
        /// <summary>
        /// fro_HtmlCode is kept as raw text; this class neither escapes nor checks it, so any
        /// encoding is up to the code that writes it into a page.
        /// </summary>
        private string _fro_htmlcode;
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
