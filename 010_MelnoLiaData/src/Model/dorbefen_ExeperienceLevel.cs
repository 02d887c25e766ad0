/*
 * Holds one row of level data as a mutable object with no behaviour of its own. Each property
 * reads and writes its private field directly, with no checks, so any int is accepted, including
 * negatives. A new instance has 0 in every int, null in Remarks and no value in either timestamp.
 * The class is marked [Serializable], so binary serialization records the private field names, and
 * renaming a field stops older serialized data from loading.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_ExeperienceLevel
    {
        public dorbefen_ExeperienceLevel()
        { }
        #region Model
        private int _id;
        private int _level;
        private   int _expnumber;
        private int _integral;
        private int _condition1;
        private int _condition2;
        private int _condition3;
        private   string _remarks;
        private DateTime? _addtime;
        private DateTime? _uptime;
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int Level
        {
            set { _level = value; }
            get { return _level; }
        }
        /// <summary>
        /// ExpNumber and Level are stored separately. Nothing here links one to the other or sorts
        /// levels by either.
        /// </summary>
        public int ExpNumber
        {
            set { _expnumber = value; }
            get { return _expnumber; }
        }
        public int Integral
        {
            set { _integral = value; }
            get { return _integral; }
        }
        /// <summary>
        /// Integral and Condition1 to Condition3 are plain ints that start at 0. This class gives
        /// them no meaning of their own.
        /// </summary>
        public int Condition1
        {
            set { _condition1 = value; }
            get { return _condition1; }
        }
        public int Condition2
        {
            set { _condition2 = value; }
            get { return _condition2; }
        }
        public int Condition3
        {
            set { _condition3 = value; }
            get { return _condition3; }
        }
        public string Remarks
        {
            set { _remarks = value; }
            get { return _remarks; }
        }
        /// <summary>
        /// AddTime and UpTime stay null until a caller assigns them, because nothing here fills
        /// them in.
        /// </summary>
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
