/*
 * Business-layer wrapper for template language texts in which every method forwards to one DAL
 * instance created with the object. GetModelList converts the DataSet from GetList into models.
 * DeleteList hands the id list through unchanged, so its format is whatever the DAL expects.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace MelnoLia.BLL
{
	/// <summary>
	/// 业务逻辑类dorbefen_TemplateLanguage(模板语言文字)
	/// </summary>
	public class dorbefen_TemplateLanguage
	{
		private readonly MelnoLia.DAL.dorbefen_TemplateLanguage dal=new MelnoLia.DAL.dorbefen_TemplateLanguage();
		public dorbefen_TemplateLanguage()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_TemplateLanguage model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Data.Model.dorbefen_TemplateLanguage model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public void DeleteList(string Idlist)
		{
			dal.DeleteList(Idlist);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_TemplateLanguage GetModel(int Id)
		{
			return dal.GetModel(Id);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<MelnoLia.Data.Model.dorbefen_TemplateLanguage> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<MelnoLia.Data.Model.dorbefen_TemplateLanguage> modelList = new List<MelnoLia.Data.Model.dorbefen_TemplateLanguage>();
			// Rows are mapped through the DAL's own DataRowToModel, keeping query order, and no
			// match gives an empty list.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				modelList.Add(dal.DataRowToModel(row));
			}
			return modelList;
		}
		#endregion  BasicMethod
	}
}
