namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Manages template records through the data layer with ID as the key. It returns matches
    /// either as a raw DataSet from GetList or as typed models from GetModelList. GetModelList runs
    /// the same query and maps each row of the first result table.
    /// </summary>
    public class dorbefen_Template
    {
        /// <summary>
        /// Each instance makes its own data-access object and never replaces it.
        /// </summary>
        private readonly MelnoLia.Basic.DAL.dorbefen_Template dal = new MelnoLia.Basic.DAL.dorbefen_Template();

        public int Add(MelnoLia.Data.Model.dorbefen_Template model)
        {
            return this.dal.Add(model);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_Template model)
        {
            return this.dal.Update(model);
        }

        public bool Delete(int ID)
        {
            return this.dal.Delete(ID);
        }

        /// <summary>
        /// The list is handed on as given: callers pass ids or a sub-query that selects them.
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            return this.dal.DeleteList(IDlist);
        }

        public MelnoLia.Data.Model.dorbefen_Template GetModel(int ID)
        {
            return this.dal.GetModel(ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        /// <summary>
        /// Rows are mapped one by one with the data layer's DataRowToModel in query order. An empty
        /// result gives an empty list.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_Template> GetModelList(string strWhere)
        {
            List<MelnoLia.Data.Model.dorbefen_Template> modelList = new List<MelnoLia.Data.Model.dorbefen_Template>();
            foreach (DataRow row in this.dal.GetList(strWhere).Tables[0].Rows)
            {
                modelList.Add(this.dal.DataRowToModel(row));
            }
            return modelList;
        }
    }
}
