/*
 * Holds one standalone page: title, content, SEO keywords and description, a custom class id and
 * an optional add time, each kept in a private field declared next to the property that wraps it.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// With [Serializable], field-based serializers store the private fields rather than the
    /// properties, so renaming a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class dorbefen_SinglePage
    {
        public dorbefen_SinglePage()
        { }

        private int _sp_id;
        public int sp_ID
        {
            set { _sp_id = value; }
            get { return _sp_id; }
        }
        private string _sp_title;
        public string sp_Title
        {
            set { _sp_title = value; }
            get { return _sp_title; }
        }
        private string _sp_con;
        public string sp_Con
        {
            set { _sp_con = value; }
            get { return _sp_con; }
        }
        private string _sp_seo_keywords;
        public string sp_Seo_Keywords
        {
            set { _sp_seo_keywords = value; }
            get { return _sp_seo_keywords; }
        }
        private string _sp_seo_description;
        public string sp_Seo_Description
        {
            set { _sp_seo_description = value; }
            get { return _sp_seo_description; }
        }
        private int _sp_customclassid;
        public int sp_CustomClassId
        {
            set { _sp_customclassid = value; }
            get { return _sp_customclassid; }
        }
        /// <summary>
        /// Null by default; unlike some sibling records, this one has no DateTime.Now initializer.
        /// </summary>
        private DateTime? _sp_addtime;
        public DateTime? sp_AddTime
        {
            set { _sp_addtime = value; }
            get { return _sp_addtime; }
        }
    }
}
