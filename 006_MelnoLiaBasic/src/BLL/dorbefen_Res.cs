/*
 * Adds, updates and reads resource records through the data layer. GetModelList takes the first
 * table that GetList returns and maps each row with the data layer's DataRowToModel.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_Res
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_Res dal = new MelnoLia.Basic.DAL.dorbefen_Res();

        public int Add(MelnoLia.Data.Model.dorbefen_Res model)
        {
            return this.dal.Add(model);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_Res model)
        {
            return this.dal.Update(model);
        }

        public MelnoLia.Data.Model.dorbefen_Res GetModel(int res_ID)
        {
            return this.dal.GetModel(res_ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        /// <summary>
        /// The list keeps the query's row order, and no matching rows give an empty list.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_Res> GetModelList(string strWhere)
        {
            List<MelnoLia.Data.Model.dorbefen_Res> modelList = new List<MelnoLia.Data.Model.dorbefen_Res>();
            foreach (DataRow row in this.dal.GetList(strWhere).Tables[0].Rows)
            {
                modelList.Add(this.dal.DataRowToModel(row));
            }
            return modelList;
        }
    }
}
