/*
 * Carries one change record for a user as a plain serializable object with no logic. Every
 * property reads and writes its field directly. Ints start at 0, Remarks at null and AddTime with
 * no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_IntegralChange
    {
        public dorbefen_IntegralChange()
        { }
        #region Model
        private int _id;
        private   int _userid;
        /// <summary>
        /// Plain int. No lookup of an dorbefen_IntegralConfig happens here.
        /// </summary>
        private   int _configid;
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
        /// UserId is not checked against any user, so 0 or an unknown id is stored unchanged.
        /// </summary>
        public int UserId
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public int ConfigId
        {
            set { _configid = value; }
            get { return _configid; }
        }
        /// <summary>
        /// Decrease and Number are bare ints. This class does not apply them to any balance or
        /// check their sign.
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
