/*
 * Holds one message entry as a plain data object: an integer id, the text, author and client IP
 * strings, nullable integers for a related top id, a state and a read count, and a nullable add
 * time. Each property only stores to or returns its private field, with no range checks, so a
 * negative count or an unknown state value is kept as given.
 */
using System;
namespace MelnoLia.Model
{
    /// <summary>
    /// 留言表
    /// </summary>
    public class dorbefen_Ask_Key
    {
        #region Model

        private int _ask_key_id;
        private string _ask_key_con;
        private int? _ask_key_top_id;
        private string _ask_key_author;
        /// <summary>
        /// State is a bare int? with no set of allowed values defined here, and null means it was
        /// never assigned.
        /// </summary>
        private int? _ask_key_state;
        /// <summary>
        /// This class does not increment the count, so a caller must read it, add to it and write
        /// it back itself.
        /// </summary>
        private int? _ask_key_ar;
        private string _ask_key_cip;
        private DateTime? _ask_key_additme;

        public dorbefen_Ask_Key()
        { }
        /// <summary>
        /// 留言ID
        /// </summary>
        public int ask_Key_ID
        {
            set { _ask_key_id = value; }
            get { return _ask_key_id; }
        }
        /// <summary>
        /// 留言稿件标题
        /// </summary>
        public string ask_Key_Con
        {
            set { _ask_key_con = value; }
            get { return _ask_key_con; }
        }
        /// <summary>
        /// 专题分类编号
        /// </summary>
        public int? ask_Key_Top_Id
        {
            set { _ask_key_top_id = value; }
            get { return _ask_key_top_id; }
        }
        /// <summary>
        /// 留言作者
        /// </summary>
        public string ask_Key_Author
        {
            set { _ask_key_author = value; }
            get { return _ask_key_author; }
        }
        /// <summary>
        /// 留言稿件状态
        /// </summary>
        public int? ask_Key_State
        {
            set { _ask_key_state = value; }
            get { return _ask_key_state; }
        }
        /// <summary>
        /// 留言稿件阅读数
        /// </summary>
        public int? ask_Key_Ar
        {
            set { _ask_key_ar = value; }
            get { return _ask_key_ar; }
        }
        /// <summary>
        /// 留言作者IP
        /// </summary>
        public string ask_Key_Cip
        {
            set { _ask_key_cip = value; }
            get { return _ask_key_cip; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? ask_Key_AddiTme
        {
            set { _ask_key_additme = value; }
            get { return _ask_key_additme; }
        }
        #endregion Model

    }
}
