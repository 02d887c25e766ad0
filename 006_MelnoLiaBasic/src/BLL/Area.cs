/*
 * Passes area reads straight to the data-access class: one model by id, or a DataSet for a where
 * clause that is handed on unchanged.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class Area
    {
        private readonly MelnoLia.Basic.DAL.Area dal = new MelnoLia.Basic.DAL.Area();

        public MelnoLia.Data.Model.Area GetModel(int Id)
        {
            return this.dal.GetModel(Id);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
