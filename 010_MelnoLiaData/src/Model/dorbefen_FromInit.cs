/*
 * Holds one named value as a serializable object with direct get/set properties. It refers to a
 * type row through an int, and nothing here checks that reference. Ints start at 0, strings at
 * null and froi_AddTime with no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_FromInit
    {
        public dorbefen_FromInit()
        { }
        #region Model
        private int _froi_id;
        private string _froi_name;
        /// <summary>
        /// Holds an int only. Nothing here checks that an dorbefen_FromType with this fro_ID exists.
        /// </summary>
        private int _froi_fro_id;
        private   string _froi_val;
        private DateTime? _froi_addtime;
        public int froi_ID
        {
            set { _froi_id = value; }
            get { return _froi_id; }
        }
        public string froi_Name
        {
            set { _froi_name = value; }
            get { return _froi_name; }
        }
        public int froi_Fro_Id
        {
            set { _froi_fro_id = value; }
            get { return _froi_fro_id; }
        }
        /// <summary>
        /// froi_Val is kept as a string whatever it contains. Any parsing or type check is left to
        /// the code that reads it.
        /// </summary>
        public string froi_Val
        {
            set { _froi_val = value; }
            get { return _froi_val; }
        }
        public DateTime? froi_AddTime
        {
            set { _froi_addtime = value; }
            get { return _froi_addtime; }
        }
        #endregion Model

    }
}
