/*
 * Holds one privacy setting: a ByUserId, a PrivacyType code, and add and update times, each kept
 * in a field declared next to its property.
 */
using System;

namespace MelnoLia.Data.Model
{
    [Serializable]
    public class dorbefen_UsersMessaggioPrivacy
    {
        public dorbefen_UsersMessaggioPrivacy()
        { }

        private int _id;
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        private int _byuserid;
        public int ByUserId
        {
            set { _byuserid = value; }
            get { return _byuserid; }
        }
        /// <summary>
        /// PrivacyType is an unchecked int that starts at 0.
        /// </summary>
        private int _privacytype;
        public int PrivacyType
        {
            set { _privacytype = value; }
            get { return _privacytype; }
        }
        /// <summary>
        /// AddTime and UpTime each read the local DateTime.Now when the object is built, so they
        /// start equal or a few ticks apart.
        /// </summary>
        private DateTime? _addtime = DateTime.Now;
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        private DateTime? _uptime=DateTime.Now;
        public DateTime? UpTime
        {
            set { _uptime = value; }
            get { return _uptime; }
        }
    }
}
