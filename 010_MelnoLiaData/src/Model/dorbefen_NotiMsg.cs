using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_NotiMsg
    {
        /// <summary>
        /// Both times start at local DateTime.Now at construction. The ids start at 0 and Con at
        /// null.
        /// </summary>
        public dorbefen_NotiMsg()
        { }
        #region Model
        private int _id;
        private int _byuserid;
        /// <summary>
        /// Holds an int only. Nothing here checks for a matching dorbefen_NotificationType.
        /// </summary>
        private int _notitypeid;
        private   string _con;
        /// <summary>
        /// UpTime stays at construction time unless assigned, and editing Con does not change it.
        /// </summary>
        private DateTime? _uptime = new DateTime?(DateTime.Now);
        private DateTime? _addtime = new DateTime?(DateTime.Now);
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 接收者Id
        /// </summary>
        public int ByUserId
        {
            set { _byuserid = value; }
            get { return _byuserid; }
        }
        /// <summary>
        /// 消息类型Id
        /// </summary>
        public int NotiTypeId
        {
            set { _notitypeid = value; }
            get { return _notitypeid; }
        }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string Con
        {
            set { _con = value; }
            get { return _con; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpTime
        {
            set { _uptime = value; }
            get { return _uptime; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        #endregion Model

    }
}
