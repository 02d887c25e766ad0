/*
 * Models one question row: title, body, author, view count, state code, a referenced id, category
 * and area ids, an ask_Cip string and a creation time. All numeric fields except the id are
 * nullable.
 */
using System;
namespace MelnoLia.Model
{	/// <summary>
    /// 问题对话表
    /// </summary>
	public class dorbefen_Ask_Top
	{
        #region Model

        private int _ask_top_id;
        private string _ask_top_title;
        private string _ask_top_con;
        private string _ask_author;
        /// <summary>
        /// ask_Pv is int?, so a row may hold null rather than 0. With C# lifted operators, null + 1
        /// is still null, so a view counter must turn null into 0 before adding.
        /// </summary>
        private int? _ask_pv;
        /// <summary>
        /// ask_State is int? with no range check, so null or values outside the listed codes can be
        /// stored, and callers must handle them.
        /// </summary>
        private int? _ask_state;
        private int? _ask_int;
        /// <summary>
        /// The category and area links are bare nullable ids; the class holds no objects for them
        /// and does not check that they exist.
        /// </summary>
        private int? _ask_cla_id;
        private int? _ask_ar;
        private string _ask_cip;
        private DateTime? _ask_top_addtime;
        public int ask_Top_ID
        {
            set { _ask_top_id = value; }
            get { return _ask_top_id; }
        }
        public string ask_Top_Title
        {
            set { _ask_top_title = value; }
            get { return _ask_top_title; }
        }
        public string ask_Top_Con
        {
            set { _ask_top_con = value; }
            get { return _ask_top_con; }
        }
        public string ask_Author
        {
            set { _ask_author = value; }
            get { return _ask_author; }
        }
        /// <summary>
        /// 浏览量
        /// </summary>
        public int? ask_Pv
        {
            set { _ask_pv = value; }
            get { return _ask_pv; }
        }
        /// <summary>
        /// 状态0无此问题(定时删除)1正常2尝试募捐报名(募捐)3募捐中(募捐)4募捐成功(募捐)5募捐失败(募捐)6问题关闭
        /// </summary>
        public int? ask_State
        {
            set { _ask_state = value; }
            get { return _ask_state; }
        }
        /// <summary>
        /// 最新一个贡献雪花信的ID,用于置顶
        /// </summary>
        public int? ask_Int
        {
            set { _ask_int = value; }
            get { return _ask_int; }
        }
        /// <summary>
        /// 关联分类ID
        /// </summary>
        public int? ask_Cla_Id
        {
            set { _ask_cla_id = value; }
            get { return _ask_cla_id; }
        }
        /// <summary>
        /// 区域ID
        /// </summary>
        public int? ask_Ar
        {
            set { _ask_ar = value; }
            get { return _ask_ar; }
        }     
        public string ask_Cip
        {
            set { _ask_cip = value; }
            get { return _ask_cip; }
        }
        public DateTime? ask_Top_AddTime
        {
            set { _ask_top_addtime = value; }
            get { return _ask_top_addtime; }
        }
        #endregion Model

	}
}
