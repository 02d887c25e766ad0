/*
 * Models one tag row with a name, a count, a user id, an Ato string and an add time.
 */
using System;
namespace MelnoLia.Model
{    /// <summary>
     /// 标签表
     /// </summary> 
    public class dorbefen_Tag
    {
        private int _tag_id;
        private string _tag_name;
        /// <summary>
        /// tag_Count is int?, so null and 0 differ; in C#, null + 1 stays null, so a caller
        /// incrementing it must replace null with 0 before adding.
        /// </summary>
        private int? _tag_count;
        private int? _tag_uid;
        private string _tag_ato;
        /// <summary>
        /// tag_AddTime is nullable and the constructor is empty, so it stays null until assigned.
        /// </summary>
        private DateTime? _tag_addtime;

        public dorbefen_Tag()
        { }
        #region Model
        public int tag_ID
        {
            set { _tag_id = value; }
            get { return _tag_id; }
        }
        public string tag_Name
        {
            set { _tag_name = value; }
            get { return _tag_name; }
        }
        public int? tag_Count
        {
            set { _tag_count = value; }
            get { return _tag_count; }
        }
        public int? tag_Uid
        {
            set { _tag_uid = value; }
            get { return _tag_uid; }
        }
        public string tag_Ato
        {
            set { _tag_ato = value; }
            get { return _tag_ato; }
        }
        public DateTime? tag_AddTime
        {
            set { _tag_addtime = value; }
            get { return _tag_addtime; }
        }
        #endregion Model

    }
}
