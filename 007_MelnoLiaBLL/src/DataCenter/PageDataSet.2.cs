/*
 * Passes a paged query (table name, sort fields, page size, page index, filter) to the CMS
 * data-layer object, which returns the page as a DataSet and sets both ref counters.
 */
using System.Data;

namespace MelnoLia.BLL.DataCenter
{
    public class PageDataSet
    {
        #region 应用于前台应用服务器
        public PageDataSet()
        {
        }

        public DataSet AppPageDataSet(string TableName, string FildNameDes, int PageSize, int PageIndex, string strWhere,ref int _zs, ref int _datacount)
        {
            MelnoLia.DAL.CMS.BasicDAL bll = new MelnoLia.DAL.CMS.BasicDAL();
            return bll.GetListPage(TableName, FildNameDes, PageSize, PageIndex, strWhere,ref _zs, ref _datacount);
            
        }
        #endregion
    }
}
