/*
 * Pairs an old and a new directory name and HTML file name for one child column, alongside its id
 * and name.
 */
namespace MelnoLia.Model.CMS.Build
{    /// <summary>
    ///  下级栏目存储类
    ///  用于修改下级栏目的路径
    /// </summary>
    public class BuildSub
    {
        private string _sub_id;
        private string _sub_name;
        private string _sub_dirname;
        private string _sub_htmlfile;
        private string _sub_old_dirname;
        private string _sub_old_htmlfile;
        private string _sub_new_dirname;
        private string _sub_new_htmlfile;
        public string SubId
        {
            get { return _sub_id; }
            set { _sub_id = value; }
        }
        public string SubName
        {
            get { return _sub_name; }
            set { _sub_name = value; }
        }
        /// <summary>
        /// SubDirName and SubNewDirName read and write the same field, _sub_new_dirname, so setting
        /// either one changes what both return; for example, setting SubDirName to "news" makes
        /// SubNewDirName return "news" too.
        /// </summary>
        public string SubDirName
        {
            get { return _sub_new_dirname; }
            set { _sub_new_dirname = value; }
        }
        /// <summary>
        /// Likewise, SubHtmlFile and SubNewHtmlFile share _sub_new_htmlfile, so the properties
        /// expose only two distinct file values, old and new.
        /// </summary>
        public string SubHtmlFile
        {
            get { return _sub_new_htmlfile; }
            set { _sub_new_htmlfile = value; }
        }
        public string SubOldDirName
        {
            get { return _sub_old_dirname; }
            set { _sub_old_dirname = value; }
        }
        public string SubOldHtmlFile
        {
            get { return _sub_old_htmlfile; }
            set { _sub_old_htmlfile = value; }
        }
        public string SubNewDirName
        {
            get { return _sub_new_dirname; }
            set { _sub_new_dirname = value; }
        }
        public string SubNewHtmlFile
        {
            get { return _sub_new_htmlfile; }
            set { _sub_new_htmlfile = value; }
        }
    }
}
