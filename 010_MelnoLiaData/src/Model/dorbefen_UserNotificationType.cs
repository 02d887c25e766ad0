/*
 * Holds one user's setting for one notification type. ByUserId and NotificationTypeId identify the
 * pair, IsAccept and the IsEmail, IsPhone, IsSystem and IsOther flags are ints, IsOtherWeb is a
 * string, and AddTime and UpTime are stamped when the object is constructed.
 */
using System;

namespace MelnoLia.Data.Model
{
    [Serializable]
    public class dorbefen_UserNotificationType
    {
        public dorbefen_UserNotificationType()
        { }

        /// <summary>
        /// The explicit = 0 initializers match the C# default for int, so removing them would
        /// change nothing.
        /// </summary>
        private int _id = 0;
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        private int _byuserid = 0;
        public int ByUserId
        {
            set { _byuserid = value; }
            get { return _byuserid; }
        }
        private int _notificationtypeid = 0;
        public int NotificationTypeId
        {
            set { _notificationtypeid = value; }
            get { return _notificationtypeid; }
        }
        private int _isaccept = 0;
        public int IsAccept
        {
            set { _isaccept = value; }
            get { return _isaccept; }
        }
        private int _isemail = 0;
        public int IsEmail
        {
            set { _isemail = value; }
            get { return _isemail; }
        }
        private int _isphone = 0;
        public int IsPhone
        {
            set { _isphone = value; }
            get { return _isphone; }
        }
        private int _issystem = 0;
        public int IsSystem
        {
            set { _issystem = value; }
            get { return _issystem; }
        }
        private int _isother = 0;
        public int IsOther
        {
            set { _isother = value; }
            get { return _isother; }
        }
        /// <summary>
        /// IsOtherWeb has no initializer, so it starts as null, unlike the int flags beside it.
        /// </summary>
        private string _isotherweb;
        public string IsOtherWeb
        {
            set { _isotherweb = value; }
            get { return _isotherweb; }
        }
        /// <summary>
        /// DateTime.Now is read separately by each of the two initializers for every new instance.
        /// AddTime and UpTime therefore hold local time and can differ by a few ticks, and both
        /// keep those values until a caller overwrites them.
        /// </summary>
        private DateTime? _addtime = DateTime.Now;
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        private DateTime? _uptime = DateTime.Now;
        public DateTime? UpTime
        {
            set { _uptime = value; }
            get { return _uptime; }
        }
    }
}
