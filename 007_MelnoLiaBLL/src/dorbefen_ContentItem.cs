/*
 * Business-layer wrapper for content items that forwards each call to one DAL instance held for
 * the object's lifetime. Its only addition is turning a list query into model objects. Update and
 * DeleteListWhere return nothing, so callers get no row count back.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类dorbefen_ContentItem(自定义内容类型的项目)
	/// </summary>
	public class dorbefen_ContentItem
	{
		private readonly MelnoLia.DAL.dorbefen_ContentItem dal=new MelnoLia.DAL.dorbefen_ContentItem();
		public dorbefen_ContentItem()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_ContentItem model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Data.Model.dorbefen_ContentItem model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 按条件删除数据
		/// </summary>
		public void DeleteListWhere(string strWhere)
		{
			dal.DeleteListWhere(strWhere);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_ContentItem GetModel(int ItemId)
		{
			return dal.GetModel(ItemId);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_ContentItem> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Data.Model.dorbefen_ContentItem> modelList = new List<MelnoLia.Data.Model.dorbefen_ContentItem>();
			// Each row goes through the DAL's DataRowToModel, so the list keeps GetList's order
			// and is empty, not null, when nothing matches.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				modelList.Add(dal.DataRowToModel(row));
			}
			return modelList;
		}
		#endregion  BasicMethod
	}
}
