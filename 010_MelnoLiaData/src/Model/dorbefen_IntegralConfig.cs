/*
 * Holds one configuration entry as a serializable object with direct field access and no checks.
 * Strings start null, ints at 0 and AddTime with no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_IntegralConfig
    {
        public dorbefen_IntegralConfig()
        { }
        #region Model
        private int _id;
        private   string _config;
        private string _configcon;
        private   int _decrease;
        private int _number;
        private DateTime? _addtime;
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// Config and ConfigCon are kept as given. Nothing here makes them unique or trims them.
        /// </summary>
        public string Config
        {
            set { _config = value; }
            get { return _config; }
        }
        public string ConfigCon
        {
            set { _configcon = value; }
            get { return _configcon; }
        }
        /// <summary>
        /// Decrease and Number are stored side by side without checks. Their meaning is left to the
        /// code that reads them.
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
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model

    }
}
