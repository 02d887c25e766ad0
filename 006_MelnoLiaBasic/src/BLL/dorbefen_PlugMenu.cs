/*
 * Adds, updates and reads plug-in menu entries through the data layer. GetAllList is GetList
 * called with an empty where clause.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_PlugMenu
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_PlugMenu dal = new MelnoLia.Basic.DAL.dorbefen_PlugMenu();

        public int Add(MelnoLia.Data.Model.dorbefen_PlugMenu model)
        {
            return this.dal.Add(model);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_PlugMenu model)
        {
            return this.dal.Update(model);
        }

        public MelnoLia.Data.Model.dorbefen_PlugMenu GetModel(int Id)
        {
            return this.dal.GetModel(Id);
        }

        /// <summary>
        /// The where text goes to the data layer unchanged.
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
