/*
 * Paging facade: each call creates a new BasicDAL and forwards its arguments unchanged, passing
 * the two ref counters by reference.
 */
using System.Data;
using MelnoLia.DAL.CMS;
namespace MelnoLia.BLL.DataCenter
{
	/// <summary>
	/// PageDataSet 的摘要说明
	/// </summary>
	public class PageDataSet
	{
		public PageDataSet()
		{
		}
		public DataSet AppPageDataSet(string TableName, string FildNameDes, int PageSize, int PageIndex, string strWhere, ref int _zs, ref int _datacount)
		{
			BasicDAL bll = new BasicDAL();
			return bll.GetListPage(TableName, FildNameDes, PageSize, PageIndex, strWhere, ref _zs, ref _datacount);
		}
		public DataSet PageDataSetBySql(string mysql, int pageindex, int pagesize, ref int _zs, ref int _datacount)
		{
			BasicDAL bll = new BasicDAL();
			// Page index comes before page size here, the reverse of the order in AppPageDataSet.
			return bll.GetListPageBySql(mysql, pageindex, pagesize, ref _zs, ref _datacount);
		}
		
	}
}
