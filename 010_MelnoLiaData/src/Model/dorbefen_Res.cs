/*
 * Holds one resource entry as a serializable object. It is attached to a row elsewhere through a
 * table name plus an int id. The properties only store and return values, so strings start null,
 * ints at 0 and res_AddTime with no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_Res
    {
        public dorbefen_Res()
        { }
        #region Model
        private int _res_id;
        private   string _res_title;
        /// <summary>
        /// res_Con is stored exactly as given, with no length limit or encoding.
        /// </summary>
        private   string _res_con;
        /// <summary>
        /// res_Url and res_FileName are separate strings; nothing here keeps one derived from the
        /// other.
        /// </summary>
        private   string _res_url;
        private   string _res_filename;
        /// <summary>
        /// res_Key_Table and res_Key_Id are only meaningful as a pair. This class does not check
        /// that the pair points to an existing row.
        /// </summary>
        private   string _res_key_table;
        private   int _res_key_id;
        /// <summary>
        /// res_AddTime stays null until a caller sets it.
        /// </summary>
        private DateTime? _res_addtime;
        /// <summary>
        /// 编号
        /// </summary>
        public int res_ID
        {
            set { _res_id = value; }
            get { return _res_id; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string res_Title
        {
            set { _res_title = value; }
            get { return _res_title; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string res_Con
        {
            set { _res_con = value; }
            get { return _res_con; }
        }
        /// <summary>
        /// 链接地址
        /// </summary>
        public string res_Url
        {
            set { _res_url = value; }
            get { return _res_url; }
        }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string res_FileName
        {
            set { _res_filename = value; }
            get { return _res_filename; }
        }
        /// <summary>
        /// 关联主键表名
        /// </summary>
        public string res_Key_Table
        {
            set { _res_key_table = value; }
            get { return _res_key_table; }
        }
        /// <summary>
        /// 关联主键Id
        /// </summary>
        public int res_Key_Id
        {
            set { _res_key_id = value; }
            get { return _res_key_id; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? res_AddTime
        {
            set { _res_addtime = value; }
            get { return _res_addtime; }
        }
        #endregion Model

    }
}
