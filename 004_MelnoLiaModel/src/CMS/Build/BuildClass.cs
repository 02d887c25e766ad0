/*
 * Carries a column's identifiers and its output directory and page file names as plain strings, in
 * three groups: current values, the values before an edit and the values after it. Every property
 * reads and writes its own private field with no checks or conversion. Nothing ties the groups
 * together, so a caller that fills the old and new pairs decides how they are compared. All fields
 * start as null until set.
 */
namespace MelnoLia.Model.CMS.Build
{

    /// <summary>
    /// 栏目生成时的字段
    /// </summary>
    public class BuildClass
    {

        /// <summary>
        /// Identifiers are held as strings, not numbers, so no parsing happens here and an empty or
        /// non-numeric value is stored as given.
        /// </summary>
        private string _cla_id;
        /// <summary>
        /// 栏目ID
        /// </summary>
        public string ClaId
        {
            get { return _cla_id; }
            set { _cla_id = value; }
        }
        private string _cla_name;
        /// <summary>
        /// 栏目名称
        /// </summary>
        public string ClaName
        {
            get { return _cla_name; }
            set { _cla_name = value; }
        }

        private string _cla_dirname;
        /// <summary>
        /// 生成HTML时SpecialDir
        /// </summary>
        public string ClaDirName
        {
            get { return _cla_dirname; }
            set { _cla_dirname = value; }
        }

        private string _cla_htmlfile;
        /// <summary>
        /// 生成HTML时HtmlFile
        /// </summary>
        public string ClaHtmlFile
        {
            get { return _cla_htmlfile; }
            set { _cla_htmlfile = value; }
        }

        private string _cla_sub_id;
        /// <summary>
        /// 子栏目ID
        /// </summary>
        public string ClaSubId
        {
            get { return _cla_sub_id; }
            set { _cla_sub_id = value; }
        }

        /// <summary>
        /// The old and new pairs are separate fields from ClaDirName and ClaHtmlFile, so setting
        /// one group never changes another.
        /// </summary>
        private string _cla_old_dirname;
        /// <summary>
        /// 修改前的目录文件夹名称
        /// </summary>
        public string ClaOldDirName
        {
            get { return _cla_old_dirname; }
            set { _cla_old_dirname = value; }
        }
        private string _cla_old_htmlfile;
        /// <summary>
        /// 修改前的URL页面
        /// </summary>
        public string ClaOldHtmlFile
        {
            get { return _cla_old_htmlfile; }
            set { _cla_old_htmlfile = value; }
        }
        private string _cla_new_dirname;
        /// <summary>
        /// 修改后的目录文件夹名称
        /// </summary>
        public string ClaNewDirName
        {
            get { return _cla_new_dirname; }
            set { _cla_new_dirname = value; }
        }

        private string _cla_new_htmlfile;
        /// <summary>
        /// 修改后的URL页面
        /// </summary>
        public string ClaNewHtmlFile
        {
            get { return _cla_new_htmlfile; }
            set { _cla_new_htmlfile = value; }
        }
    }


}
