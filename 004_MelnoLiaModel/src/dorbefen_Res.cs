/*
 * Records one uploaded resource file as a plain data object: its stored URL, its original file
 * name, the table name and row id it was added for, and a nullable add time. Each property only
 * passes through its private field.
 */
using System;
namespace MelnoLia.Model
{
    /// <summary>
    /// 资源文件表
    /// </summary>
    public class dorbefen_Res
    {
        #region Model

        private int _res_id;
        private string _res_url;
        private string _res_filename;
        /// <summary>
        /// The table name and the nullable row id together point back to the owning record. Either
        /// can be null, and no check here ties them to a real row.
        /// </summary>
        private string _res_key_table;
        private int? _res_key_id;
        private DateTime? _res_addtime;

        public dorbefen_Res()
        { }
        /// <summary>
        /// 资源文件ID
        /// </summary>
        public int res_ID
        {
            set { _res_id = value; }
            get { return _res_id; }
        }
        /// <summary>
        /// 资源文件上传后URL
        /// </summary>
        public string res_Url
        {
            set { _res_url = value; }
            get { return _res_url; }
        }
        /// <summary>
        /// 原图片名称
        /// </summary>
        public string res_FileName
        {
            set { _res_filename = value; }
            get { return _res_filename; }
        }
        /// <summary>
        /// 添加该图片表名
        /// </summary>
        public string res_Key_Table
        {
            set { _res_key_table = value; }
            get { return _res_key_table; }
        }
        /// <summary>
        /// 添加该图片的ID
        /// </summary>
        public int? res_Key_Id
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
