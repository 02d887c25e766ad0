/*
 * Business-layer wrapper for content types in which each method forwards straight to one DAL
 * instance created with the object. Update and Delete drop any outcome, so a missing TypeId goes
 * unnoticed.
 */
using System;
using System.Data;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类dorbefen_ContentType(自定义内容类型)
	/// </summary>
	public class dorbefen_ContentType
	{
		private readonly MelnoLia.DAL.dorbefen_ContentType dal=new MelnoLia.DAL.dorbefen_ContentType();
		public dorbefen_ContentType()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_ContentType model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Data.Model.dorbefen_ContentType model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int TypeId)
		{
			dal.Delete(TypeId);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_ContentType GetModel(int TypeId)
		{
			return dal.GetModel(TypeId);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// The empty filter makes the DAL skip its WHERE clause, so every type comes back.
			return dal.GetList("");
		}
		#endregion  BasicMethod
	}
}
