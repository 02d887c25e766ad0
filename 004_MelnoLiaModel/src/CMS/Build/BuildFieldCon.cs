/*
 * Carries the identifiers and output location used when a custom field page is generated. That
 * covers the field id, its current directory and file names, the name and key of the table row the
 * generated file belongs to, and the directory and file names before and after an edit. Each
 * property passes straight through to its own private string field with no checks. Every value,
 * including FiecKeyId, is stored as text and stays null until assigned.
 */
namespace MelnoLia.Model.CMS.Build
{
    /// <summary>
    /// 自定义字段生成传值
    /// </summary>
    public class BuildFieldCon
    {
        private string _fiec_id;
        /// <summary>
        /// 自定义字段ID
        /// </summary>
        public string FiecId
        {
            get { return _fiec_id; }
            set { _fiec_id = value; }
        }
        private string _fiec_dirname;
        /// <summary>
        /// 生成HTML时SpecialDir
        /// </summary>
        public string FiecDirName
        {
            get { return _fiec_dirname; }
            set { _fiec_dirname = value; }
        }

        private string _fiec_htmlfile;
        /// <summary>
        /// 生成HTML时HtmlFile
        /// </summary>
        public string FiecHtmlFile
        {
            get { return _fiec_htmlfile; }
            set { _fiec_htmlfile = value; }
        }

        /// <summary>
        /// FiecKeyTable and FiecKeyId together point at one row in some table, and neither is
        /// checked against the other here.
        /// </summary>
        private string _fiec_key_table;
        /// <summary>
        /// 生成文件对应表名
        /// </summary>
        public string FiecKeyTable
        {
            get { return _fiec_key_table; }
            set { _fiec_key_table = value; }
        }

        private string _fiec_key_id;
        /// <summary>
        /// 生成文件对应表主键ID
        /// </summary>
        public string FiecKeyId
        {
            get { return _fiec_key_id; }
            set { _fiec_key_id = value; }
        }

        /// <summary>
        /// The old and new names are separate fields from FiecDirName and FiecHtmlFile, so setting
        /// one pair leaves the other unchanged.
        /// </summary>
        private string _fiec_old_dirname;
        /// <summary>
        /// 修改前的目录文件夹名称
        /// </summary>
        public string FiecOldDirName
        {
            get { return _fiec_old_dirname; }
            set { _fiec_old_dirname = value; }
        }
        private string _fiec_old_htmlfile;
        /// <summary>
        /// 修改前的URL页面
        /// </summary>
        public string FiecOldHtmlFile
        {
            get { return _fiec_old_htmlfile; }
            set { _fiec_old_htmlfile = value; }
        }
        private string _fiec_new_dirname;
        /// <summary>
        /// 修改后的目录文件夹名称
        /// </summary>
        public string FiecNewDirName
        {
            get { return _fiec_new_dirname; }
            set { _fiec_new_dirname = value; }
        }

        private string _fiec_new_htmlfile;
        /// <summary>
        /// 修改后的URL页面
        /// </summary>
        public string FiecNewHtmlFile
        {
            get { return _fiec_new_htmlfile; }
            set { _fiec_new_htmlfile = value; }
        }
    }
}
