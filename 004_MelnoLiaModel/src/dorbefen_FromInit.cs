using System;
namespace MelnoLia.Model
{    /// <summary>
     /// 来源详情表
     /// </summary> 
    public class dorbefen_FromInit
    {
        /// <summary>
        /// The class holds no logic. Each property only stores what it is given.
        /// </summary>
        private int _froi_id;
        private string _froi_name;
        private int? _froi_fro_id;
        private string _froi_val;
        private DateTime? _froi_addtime;

        public dorbefen_FromInit()
        { }
        #region Model
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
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
        /// <summary>
        /// Nullable, so a detail row may carry no link to a dorbefen_FromType; fro_ID is the matching
        /// key there.
        /// </summary>
        public int? froi_Fro_Id
        {
            set { _froi_fro_id = value; }
            get { return _froi_fro_id; }
        }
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
