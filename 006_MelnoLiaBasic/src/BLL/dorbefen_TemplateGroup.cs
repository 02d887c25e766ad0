namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Adds, bulk-deletes and reads template groups through the data layer. GetModelList runs
    /// GetList and turns each row of the first result table into a model with DataRowToModel.
    /// </summary>
    public class dorbefen_TemplateGroup
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_TemplateGroup dal = new MelnoLia.Basic.DAL.dorbefen_TemplateGroup();

        public int Add(MelnoLia.Data.Model.dorbefen_TemplateGroup model)
        {
            return this.dal.Add(model);
        }

        /// <summary>
        /// The list is handed on as given: callers pass ids or a sub-query that selects them.
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            return this.dal.DeleteList(IDlist);
        }

        public MelnoLia.Data.Model.dorbefen_TemplateGroup GetModel(int ID)
        {
            return this.dal.GetModel(ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        /// <summary>
        /// An empty result table gives an empty list rather than null.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_TemplateGroup> GetModelList(string strWhere)
        {
            List<MelnoLia.Data.Model.dorbefen_TemplateGroup> modelList = new List<MelnoLia.Data.Model.dorbefen_TemplateGroup>();
            foreach (DataRow row in this.dal.GetList(strWhere).Tables[0].Rows)
            {
                modelList.Add(this.dal.DataRowToModel(row));
            }
            return modelList;
        }
    }
}
