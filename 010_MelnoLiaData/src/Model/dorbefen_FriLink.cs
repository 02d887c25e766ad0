/*
 * Holds one link entry as a serializable object whose properties copy values to and from private
 * fields without any checks. Every string starts null, fri_Sort starts at 0 and fri_AddTime starts
 * with no value. All public names use the fri_ prefix, so code that reads these objects by
 * property name must use the names exactly as written.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_FriLink
    {
        public dorbefen_FriLink()
        { }
        #region Model
        private int _fri_id;
        private string _fri_sitename;
        private string _fri_url;
        /// <summary>
        /// fri_Target and fri_Images are free text. Nothing here limits them to a fixed set of
        /// values or checks a path.
        /// </summary>
        private string _fri_target;
        private string _fri_images;
        private   string _fri_unlock;
        private   string _fri_turename;
        private   string _fri_email;
        private   string _fri_sitecon;
        /// <summary>
        /// fri_Sort is a plain int. Equal or negative values are accepted, and this class does no
        /// ordering.
        /// </summary>
        private   int _fri_sort;
        private DateTime? _fri_addtime;
        public int fri_ID
        {
            set { _fri_id = value; }
            get { return _fri_id; }
        }
        public string fri_SiteName
        {
            set { _fri_sitename = value; }
            get { return _fri_sitename; }
        }
        public string fri_Url
        {
            set { _fri_url = value; }
            get { return _fri_url; }
        }
        public string fri_Target
        {
            set { _fri_target = value; }
            get { return _fri_target; }
        }
        public string fri_Images
        {
            set { _fri_images = value; }
            get { return _fri_images; }
        }
        public string fri_UnLock
        {
            set { _fri_unlock = value; }
            get { return _fri_unlock; }
        }
        public string fri_TureName
        {
            set { _fri_turename = value; }
            get { return _fri_turename; }
        }
        public string fri_Email
        {
            set { _fri_email = value; }
            get { return _fri_email; }
        }
        public string fri_SiteCon
        {
            set { _fri_sitecon = value; }
            get { return _fri_sitecon; }
        }
        public int fri_Sort
        {
            set { _fri_sort = value; }
            get { return _fri_sort; }
        }
        /// <summary>
        /// fri_AddTime is never set here and stays null until a caller assigns it.
        /// </summary>
        public DateTime? fri_AddTime
        {
            set { _fri_addtime = value; }
            get { return _fri_addtime; }
        }
        #endregion Model

    }
}
