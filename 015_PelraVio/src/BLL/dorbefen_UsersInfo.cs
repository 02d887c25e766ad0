/*
 * Business-layer wrapper that forwards each call unchanged to the matching
 * PelraVio.DAL.dorbefen_UsersInfo method: name-to-id lookup, add, update, get by ui_ID, and list
 * by a where clause.
 */
using System;
using System.Data;
namespace PelraVio.BLL
{
	/// <summary>
	/// dorbefen_UsersInfo
	/// </summary>
	public class dorbefen_UsersInfo
	{
		/// <summary>
		/// Each instance creates its own data-layer object.
		/// </summary>
		private readonly PelraVio.DAL.dorbefen_UsersInfo dal=new PelraVio.DAL.dorbefen_UsersInfo();
		public dorbefen_UsersInfo()
		{}

        /// <summary>
        /// 通过uname获取uid
        /// </summary>
        public int GetUidByName(string uname)
        {
            return dal.GetUidByName(uname);
        }

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(PelraVio.Model.dorbefen_UsersInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(PelraVio.Model.dorbefen_UsersInfo model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PelraVio.Model.dorbefen_UsersInfo GetModel(int ui_ID)
		{
			return dal.GetModel(ui_ID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is passed through to the data layer as given.
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod
	}
}
