/*
 * Carries one change record for a user as a plain serializable object. Each property passes its
 * value straight to and from its private field, and nothing is computed or validated. Ints start
 * at 0, Remarks at null and AddTime with no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_ExperienceChange
    {
        public dorbefen_ExperienceChange()
        { }
        #region Model
        private int _id;
        private   int _userid;
        /// <summary>
        /// Holds an int only. Nothing here loads or checks a matching dorbefen_ExperienceConfig.
        /// </summary>
        private   int _experienceconfig;
        private   int _decrease;
        private int _number;
        private   string _remarks;
        private DateTime? _addtime;
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// UserId is not checked against any user, and 0 is stored like any other value.
        /// </summary>
        public int UserId
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public int ExperienceConfig
        {
            set { _experienceconfig = value; }
            get { return _experienceconfig; }
        }
        /// <summary>
        /// Decrease is a bare int kept next to Number. This class does not apply the change or
        /// check either sign; code that reads them decides how they combine.
        /// </summary>
        public int Decrease
        {
            set { _decrease = value; }
            get { return _decrease; }
        }
        public int Number
        {
            set { _number = value; }
            get { return _number; }
        }
        public string Remarks
        {
            set { _remarks = value; }
            get { return _remarks; }
        }
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model

    }
}
