/*
 * Holds a flat set of site-wide settings as string properties, each backed by its own private
 * field, with no logic, validation or conversion anywhere in the class; the object is only a
 * carrier between the code that fills it and the code that reads it.
 */
using System;

namespace MelnoLia.Data.Build
{
   public class SiteInfo
    {
       /// <summary>
       /// Every backing field starts as null until its property is set, so a freshly created
       /// instance returns null, not an empty string, for any setting nobody has assigned.
       /// </summary>
       private string _sitelogo;
       private string _TemplateGroup;
       private string _sitename;
       private string _siteurl;
       private string _homepage;
       private string _meta_keywords;
       private string _meta_description;
       private string _copyright;
       private string _dossier;
       private string _allowip;
       private string _count;
       private string _pango;
       private string _repgo;
       private string _emailmode;
       private string _emailsmtpserver;
       private string _emailport;
       private string _emailid;
       private string _emailpas;
       private string _emailpost;
       private string _resdir;
       private string _imagestype;
       private string _atype;
       private string _mediatype;
       private string _imagesfree;
       private string _afree;
       private string _mediafree;
       private string _templetdir;
       private string _plugdir;
       private string _plugconfigdir;
       private string _conlistentry;
       private string _temlistentry;
       private string _tasklistentry;
       private string _loglistentry;
       private string _logunlock;
       private string _version;

       /// <summary>
       /// Each property below is a plain pass-through: the getter returns its field and the setter
       /// stores the given value unchanged, so null, empty or untrimmed text is kept exactly as
       /// supplied.
       /// </summary>
       public string SiteLogo
       {
           get { return _sitelogo; }
           set { _sitelogo = value; }
       }
       public string TemplateGroup
       {
           get { return _TemplateGroup; }
           set { _TemplateGroup = value; }
       }
       public string SiteName
       {
           get { return _sitename; }
           set { _sitename = value; }
       }
       /// <summary>
       /// SiteUrl is stored exactly as given, and nothing here adds or removes a trailing slash, so
       /// code that joins it with a path has to deal with both forms.
       /// </summary>
       public string SiteUrl
       {
           get { return _siteurl; }
           set { _siteurl = value; }
       }
       public string HomePage
       {
           get { return _homepage; }
           set { _homepage = value; }
       }
       public string MetaKeywords
       {
           get { return _meta_keywords; }
           set { _meta_keywords = value; }
       }
       public string MetaDescription
       {
           get { return _meta_description; }
           set { _meta_description = value; }
       }
       public string Copyright
       {
           get { return _copyright; }
           set { _copyright = value; }
       }
       public string Dossier
       {
           get { return _dossier; }
           set { _dossier = value; }
       }
       public string AllowIp
       {
           get { return _allowip; }
           set { _allowip = value; }
       }
       /// <summary>
       /// Count is held as text rather than a number, so any arithmetic needs the caller to parse
       /// it, and nothing here rejects non-numeric input.
       /// </summary>
       public string Count
       {
           get { return _count; }
           set { _count = value; }
       }
       public string Pango
       {
           get { return _pango; }
           set { _pango = value; }
       }
       public string Repgo
       {
           get { return _repgo; }
           set { _repgo = value; }
       }
       public string EmailMode
       {
           get { return _emailmode; }
           set { _emailmode = value; }
       }
       public string EmailSmtpServer
       {
           get { return _emailsmtpserver; }
           set { _emailsmtpserver = value; }
       }
       /// <summary>
       /// EmailPort is kept as text, so a value such as "25" must be converted to an integer before
       /// it can serve as a port number; a non-numeric value would only fail at that conversion,
       /// not when it is set here.
       /// </summary>
       public string EmailPort
       {
           get { return _emailport; }
           set { _emailport = value; }
       }
       public string EmailID
       {
           get { return _emailid; }
           set { _emailid = value; }
       }
       public string EmailPas
       {
           get { return _emailpas; }
           set { _emailpas = value; }
       }
       public string EmailPost
       {
           get { return _emailpost; }
           set { _emailpost = value; }
       }
       public string ResDir
       {
           get { return _resdir; }
           set { _resdir = value; }
       }
       /// <summary>
       /// ImagesType, AType and MediaType, and the matching ImagesFree, AFree and MediaFree below,
       /// are separate strings that this class never parses, so any list separator or format inside
       /// them is decided by the code that reads them.
       /// </summary>
       public string ImagesType
       {
           get { return _imagestype; }
           set { _imagestype = value; }
       }
       public string AType
       {
           get { return _atype; }
           set { _atype = value; }
       }
       public string MediaType
       {
           get { return _mediatype; }
           set { _mediatype = value; }
       }
       public string ImagesFree
       {
           get { return _imagesfree; }
           set { _imagesfree = value; }
       }
       public string AFree
       {
           get { return _afree; }
           set { _afree = value; }
       }
       public string MediaFree
       {
           get { return _mediafree; }
           set { _mediafree = value; }
       }
       /// <summary>
       /// The directory settings are stored as given; this class does not check whether a path is
       /// relative or absolute or whether it exists.
       /// </summary>
       public string TempletDir
       {
           get { return _templetdir; }
           set { _templetdir = value; }
       }
       public string PlugDir
       {
           get { return _plugdir; }
           set { _plugdir = value; }
       }
       public string PlugConfigdir
       {
           get { return _plugconfigdir; }
           set { _plugconfigdir = value; }
       }
       /// <summary>
       /// The entry settings are plain strings; any numeric meaning they carry has to be parsed by
       /// the consumer.
       /// </summary>
       public string ConListEntry
       {
           get { return _conlistentry; }
           set { _conlistentry = value; }
       }
       public string TemListEntry
       {
           get { return _temlistentry; }
           set { _temlistentry = value; }
       }
       public string TaskListEntry
       {
           get { return _tasklistentry; }
           set { _tasklistentry = value; }
       }
       public string LogListEntry
       {
           get { return _loglistentry; }
           set { _loglistentry = value; }
       }
       /// <summary>
       /// LogUnlock is text like the rest; how its value is interpreted happens outside this class.
       /// </summary>
       public string LogUnlock
       {
           get { return _logunlock; }
           set { _logunlock = value; }
       }
       /// <summary>
       /// Version is an opaque string with no format check, so comparing or ordering versions
       /// requires parsing elsewhere.
       /// </summary>
       public string Version
       {
           get { return _version; }
           set { _version = value; }
       }
    }
}
