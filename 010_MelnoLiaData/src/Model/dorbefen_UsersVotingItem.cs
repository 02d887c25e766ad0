using System;

namespace MelnoLia.Data.Model
{
	/// <summary>
	/// dorbefen_UsersVotingItem:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersVotingItem
	{
        public dorbefen_UsersVotingItem()
        { }
        #region Model
        private int _uvi_id;
        private string _uvi_item;
        /// <summary>
        /// The vote count starts at 0 and is a plain int, so nothing here keeps it from going
        /// negative.
        /// </summary>
        private int _uvi_choose;
        /// <summary>
        /// Holds the uv_ID of the owning dorbefen_UsersVoting. This class does not check that the poll
        /// exists.
        /// </summary>
        private int _uvi_uv_id;
        private DateTime? _uvi_addtime;
        public int uvi_ID
        {
            set { _uvi_id = value; }
            get { return _uvi_id; }
        }
        /// <summary>
        /// 投票子项目
        /// </summary>
        public string uvi_Item
        {
            set { _uvi_item = value; }
            get { return _uvi_item; }
        }
        /// <summary>
        /// 投票数
        /// </summary>
        public int uvi_Choose
        {
            set { _uvi_choose = value; }
            get { return _uvi_choose; }
        }
        /// <summary>
        /// 关联投票表ID
        /// </summary>
        public int uvi_Uv_Id
        {
            set { _uvi_uv_id = value; }
            get { return _uvi_uv_id; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? uvi_AddTime
        {
            set { _uvi_addtime = value; }
            get { return _uvi_addtime; }
        }
        #endregion Model

    }
}
