/*
 * Manages role records through the data layer with r_ID as the key. GetAllList calls GetList with
 * an empty where clause, so both share one query path.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_Roles
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_Roles dal = new MelnoLia.Basic.DAL.dorbefen_Roles();

        public int Add(MelnoLia.Data.Model.dorbefen_Roles model)
        {
            return this.dal.Add(model);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_Roles model)
        {
            return this.dal.Update(model);
        }

        public bool Delete(int r_ID)
        {
            return this.dal.Delete(r_ID);
        }

        public MelnoLia.Data.Model.dorbefen_Roles GetModel(int r_ID)
        {
            return this.dal.GetModel(r_ID);
        }

        /// <summary>
        /// The filter text reaches the data layer unchanged.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        public DataSet GetAllList()
        {
            return this.GetList("");
        }
    }
}
