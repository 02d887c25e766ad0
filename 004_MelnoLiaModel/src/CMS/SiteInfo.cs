/*
 * Holds site-wide settings as a flat set of string properties, each reading and writing one
 * private field with no parsing, checks or defaults, so every value is null until a caller sets
 * it. The class does nothing with the values itself; their meaning and any conversion belong to
 * the code that reads them.
 */
namespace MelnoLia.Model.CMS
{
    /// <summary>
    /// 网站信息
    /// </summary>
    public class SiteInfo
    {
        private string _sitename;
        private string _siteurl;
        private string _homepage;
        private string _meta_keywords;
        private string _meta_description;
        private string _copyright;
        private string _dossier;
        /// <summary>
        /// AllowIp is one string, so if it carries several addresses, their format and splitting
        /// are up to the reader; nothing here validates it.
        /// </summary>
        private string _allowip;
        private string _count;
        private string _pango;
        private string _repgo;
        /// <summary>
        /// The five email settings are separate strings. EmailPort must be converted before use as
        /// a port number, for example "25" to the integer 25, and a non-numeric value only fails at
        /// that conversion.
        /// </summary>
        private string _emailmode;
        private string _emailsmtpserver;
        private string _emailport;
        private string _emailid;
        private string _emailpas;
        private string _resdir;
        /// <summary>
        /// The six fields below form three parallel pairs by prefix: Images, A and Media each have
        /// a Type and a Free value, and all are stored as text like everything else.
        /// </summary>
        private string _imagestype;
        private string _atype;
        private string _mediatype;
        private string _imagesfree;
        private string _afree;
        private string _mediafree;
        /// <summary>
        /// TempletDir, PlugDir and PlugConfigdir hold directory strings as given; nothing here
        /// enforces whether they are relative or absolute, or whether they end with a separator.
        /// </summary>
        private string _templetdir;
        private string _plugdir;
        private string _plugconfigdir;
        /// <summary>
        /// The four ListEntry values and LogUnlock are also strings, so a caller treating any of
        /// them as a number must parse it first and handle empty or invalid text itself.
        /// </summary>
        private string _conlistentry;
        private string _temlistentry;
        private string _tasklistentry;
        private string _loglistentry;
        private string _logunlock;

        /// <summary>
        /// Each setter stores the value exactly as given, including null or an empty string, with
        /// no trimming.
        /// </summary>
        public string SiteName
        {
            set { _sitename = value; }
            get { return _sitename; }
        }
        public string SiteUrl
        {
            set { _siteurl = value; }
            get { return _siteurl; }
        }
        public string HomePage
        {
            set { _homepage = value; }
            get { return _homepage; }
        }
        public string MetaKeywords
        {
            set { _meta_keywords = value; }
            get { return _meta_keywords; }
        }
        public string MetaDescription
        {
            set { _meta_description = value; }
            get { return _meta_description; }
        }
        public string Copyright
        {
            set { _copyright = value; }
            get { return _copyright; }
        }
        public string Dossier
        {
            set { _dossier = value; }
            get { return _dossier; }
        }
        public string AllowIp
        {
            set { _allowip = value; }
            get { return _allowip; }
        }
        public string Count
        {
            set { _count = value; }
            get { return _count; }
        }
        public string Pango
        {
            set { _pango = value; }
            get { return _pango; }
        }
        public string Repgo
        {
            set { _repgo = value; }
            get { return _repgo; }
        }
        public string EmailMode
        {
            set { _emailmode = value; }
            get { return _emailmode; }
        }
        public string EmailSmtpServer
        {
            set { _emailsmtpserver = value; }
            get { return _emailsmtpserver; }
        }
        public string EmailPort
        {
            set { _emailport = value; }
            get { return _emailport; }
        }
        public string EmailID
        {
            set { _emailid = value; }
            get { return _emailid; }
        }
        public string EmailPas
        {
            set { _emailpas = value; }
            get { return _emailpas; }
        }
        public string ResDir
        {
            set { _resdir = value; }
            get { return _resdir; }
        }
        public string ImagesType
        {
            set { _imagestype = value; }
            get { return _imagestype; }
        }
        public string AType
        {
            set { _atype = value; }
            get { return _atype; }
        }
        public string MediaType
        {
            set { _mediatype = value; }
            get { return _mediatype; }
        }
        public string ImagesFree
        {
            set { _imagesfree = value; }
            get { return _imagesfree; }
        }
        public string AFree
        {
            set { _afree = value; }
            get { return _afree; }
        }
        public string MediaFree
        {
            set { _mediafree = value; }
            get { return _mediafree; }
        }
        public string TempletDir
        {
            set { _templetdir = value; }
            get { return _templetdir; }
        }
        public string PlugDir
        {
            set { _plugdir = value; }
            get { return _plugdir; }
        }
        /// <summary>
        /// PlugConfigdir keeps its lower-case d, so callers and any name-based mapping must use
        /// this exact spelling.
        /// </summary>
        public string PlugConfigdir
        {
            set { _plugconfigdir = value; }
            get { return _plugconfigdir; }
        }
        public string ConListEntry
        {
            set { _conlistentry = value; }
            get { return _conlistentry; }
        }
        public string TemListEntry
        {
            set { _temlistentry = value; }
            get { return _temlistentry; }
        }
        public string TaskListEntry
        {
            set { _tasklistentry = value; }
            get { return _tasklistentry; }
        }
        public string LogListEntry
        {
            set { _loglistentry = value; }
            get { return _loglistentry; }
        }
        public string LogUnlock
        {
            set { _logunlock = value; }
            get { return _logunlock; }
        }

    }
}
