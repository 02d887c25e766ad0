/*
 * Holds one notification type as a serializable object with direct get/set properties. The two int
 * flags start at 0 and both timestamps are set to the current time when the object is built.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_NotificationType
    {
        public dorbefen_NotificationType()
        { }
        #region Model
        private int _id;
        private string _name;
        private   string _typecon;
        private   string _typegroup;
        private   string _contemplate;
        /// <summary>
        /// The explicit 0 here matches the int default. IsMerge and IsAccept are ints, not bools,
        /// so any value is accepted and callers decide what counts as set.
        /// </summary>
        private int _ismerge = 0;
        private int _isaccept = 0;
        /// <summary>
        /// AddTime and UpTime each read DateTime.Now separately at construction, so they may differ
        /// by a few ticks.
        /// </summary>
        private DateTime? _addtime = new DateTime?(DateTime.Now);
        private DateTime? _uptime = new DateTime?(DateTime.Now);
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string TypeCon
        {
            set { _typecon = value; }
            get { return _typecon; }
        }
        public string TypeGroup
        {
            set { _typegroup = value; }
            get { return _typegroup; }
        }
        public string ConTemplate
        {
            set { _contemplate = value; }
            get { return _contemplate; }
        }
        public int IsMerge
        {
            set { _ismerge = value; }
            get { return _ismerge; }
        }
        public int IsAccept
        {
            set { _isaccept = value; }
            get { return _isaccept; }
        }
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public DateTime? UpTime
        {
            set { _uptime = value; }
            get { return _uptime; }
        }
        #endregion Model

    }
}
