/*
 * Adds and removes links between roles and administrators, and lists them as typed models.
 * GetModelList maps every row of the first table that the data layer's GetList returns.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_RolesAdminInfo
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_RolesAdminInfo dal = new MelnoLia.Basic.DAL.dorbefen_RolesAdminInfo();

        public int Add(MelnoLia.Data.Model.dorbefen_RolesAdminInfo model)
        {
            return this.dal.Add(model);
        }

        /// <summary>
        /// The list is handed on as given: callers pass ids or a sub-query that selects them.
        /// </summary>
        public bool DeleteList(string ra_IDlist)
        {
            return this.dal.DeleteList(ra_IDlist);
        }

        /// <summary>
        /// The model list keeps the query's row order, and an empty result yields an empty list.
        /// </summary>
        public List<MelnoLia.Data.Model.dorbefen_RolesAdminInfo> GetModelList(string strWhere)
        {
            List<MelnoLia.Data.Model.dorbefen_RolesAdminInfo> modelList = new List<MelnoLia.Data.Model.dorbefen_RolesAdminInfo>();
            foreach (DataRow row in this.dal.GetList(strWhere).Tables[0].Rows)
            {
                modelList.Add(this.dal.DataRowToModel(row));
            }
            return modelList;
        }
    }
}
