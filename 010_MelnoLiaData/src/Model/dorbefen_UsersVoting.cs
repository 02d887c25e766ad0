/*
 * A serializable poll entity whose values are plain get/set properties over private fields, with
 * no validation. dorbefen_UsersVotingItem rows point back to it through uvi_Uv_Id, which holds
 * this class's uv_ID. The link exists only because the two numbers match, and this class neither
 * loads nor counts its items.
 */
using System;

namespace MelnoLia.Data.Model
{
	/// <summary>
	/// dorbefen_UsersVoting:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class dorbefen_UsersVoting
	{
        public dorbefen_UsersVoting()
        { }
        #region Model
        /// <summary>
        /// uv_ID and uv_Uid are non-nullable and read 0 until they are assigned.
        /// </summary>
        private int _uv_id;
        private string _uv_item_name;
        private string _uv_con;
        private int _uv_uid;
        /// <summary>
        /// The start and end times stay null until set, and nothing here checks that the end comes
        /// after the start.
        /// </summary>
        private DateTime? _uv_starttime;
        private DateTime? _uv_endtime;
        /// <summary>
        /// uv_State and uv_IsAllowComment are bare ints that start at 0 on a new instance. Whatever
        /// their other values mean is decided outside this class.
        /// </summary>
        private int _uv_state;
        private int _uv_isallowcomment;
        /// <summary>
        /// Unlike dorbefen_UsersMessaggioShield, this time stamp has no default and stays null until
        /// set.
        /// </summary>
        private DateTime? _uv_addtime;
        public int uv_ID
        {
            set { _uv_id = value; }
            get { return _uv_id; }
        }
        /// <summary>
        /// 问卷标题
        /// </summary>
        public string uv_Item_Name
        {
            set { _uv_item_name = value; }
            get { return _uv_item_name; }
        }
        /// <summary>
        /// 问卷内容说明
        /// </summary>
        public string uv_Con
        {
            set { _uv_con = value; }
            get { return _uv_con; }
        }
        /// <summary>
        /// 发起人
        /// </summary>
        public int uv_Uid
        {
            set { _uv_uid = value; }
            get { return _uv_uid; }
        }
        /// <summary>
        /// 问卷开始投票时间
        /// </summary>
        public DateTime? uv_StartTime
        {
            set { _uv_starttime = value; }
            get { return _uv_starttime; }
        }
        /// <summary>
        /// 问卷结束时间
        /// </summary>
        public DateTime? uv_EndTime
        {
            set { _uv_endtime = value; }
            get { return _uv_endtime; }
        }
        /// <summary>
        /// 投票是否进行中
        /// </summary>
        public int uv_State
        {
            set { _uv_state = value; }
            get { return _uv_state; }
        }
        /// <summary>
        /// 是不允许内容评论 默认1 允许
        /// </summary>
        public int uv_IsAllowComment
        {
            set { _uv_isallowcomment = value; }
            get { return _uv_isallowcomment; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? uv_AddTime
        {
            set { _uv_addtime = value; }
            get { return _uv_addtime; }
        }
        #endregion Model

    }
}
