/*
 * Manages plug-in records through the data layer and can also return them as typed models.
 * GetModelList runs the same query as GetList and maps each row of the first result table.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_Plug
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_Plug dal = new MelnoLia.Basic.DAL.dorbefen_Plug();

        public int Add(MelnoLia.Data.Model.dorbefen_Plug model)
        {
            return this.dal.Add(model);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_Plug model)
        {
            return this.dal.Update(model);
        }

        public bool Delete(int Id)
        {
            return this.dal.Delete(Id);
        }

        public MelnoLia.Data.Model.dorbefen_Plug GetModel(int Id)
        {
            return this.dal.GetModel(Id);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        /// <summary>
        /// Asks for the list with no filter text; whether that returns every row depends on how the
        /// data layer's GetList treats an empty clause.
        /// </summary>
        public DataSet GetAllList()
        {
            return this.GetList("");
        }

        /// <summary>
        /// Rows are mapped in query order, and an empty result table gives an empty list, not null.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_Plug> GetModelList(string strWhere)
        {
            List<MelnoLia.Data.Model.dorbefen_Plug> modelList = new List<MelnoLia.Data.Model.dorbefen_Plug>();
            foreach (DataRow row in this.dal.GetList(strWhere).Tables[0].Rows)
            {
                modelList.Add(this.dal.DataRowToModel(row));
            }
            return modelList;
        }
    }
}
