/*
 * A mutable property bag of nine strings. Each property is a get/set pair over its own private
 * field with no validation, so every value starts null and any string, including null or empty, is
 * stored exactly as given.
 */
namespace MelnoLia.Data.Build
{
    public class BuildClass
    {
        private string _cla_id;
        public string ClaId
        {
            set { _cla_id = value; }
            get { return _cla_id; }
        }
        private string _cla_name;
        public string ClaName
        {
            set { _cla_name = value; }
            get { return _cla_name; }
        }
        private string _cla_dirname;
        public string ClaDirName
        {
            set { _cla_dirname = value; }
            get { return _cla_dirname; }
        }
        private string _cla_htmlfile;
        public string ClaHtmlFile
        {
            set { _cla_htmlfile = value; }
            get { return _cla_htmlfile; }
        }
        /// <summary>
        /// ClaSubId is a string like ClaId, and nothing here parses or relates the two.
        /// </summary>
        private string _cla_sub_id;
        public string ClaSubId
        {
            set { _cla_sub_id = value; }
            get { return _cla_sub_id; }
        }
        /// <summary>
        /// The Old and New pairs are separate fields, so setting one never updates ClaDirName,
        /// ClaHtmlFile or the other pair.
        /// </summary>
        private string _cla_old_dirname;
        public string ClaOldDirName
        {
            set { _cla_old_dirname = value; }
            get { return _cla_old_dirname; }
        }
        private string _cla_old_htmlfile;
        public string ClaOldHtmlFile
        {
            set { _cla_old_htmlfile = value; }
            get { return _cla_old_htmlfile; }
        }
        private string _cla_new_dirname;
        public string ClaNewDirName
        {
            set { _cla_new_dirname = value; }
            get { return _cla_new_dirname; }
        }
        private string _cla_new_htmlfile;
        public string ClaNewHtmlFile
        {
            set { _cla_new_htmlfile = value; }
            get { return _cla_new_htmlfile; }
        }
    }
}
