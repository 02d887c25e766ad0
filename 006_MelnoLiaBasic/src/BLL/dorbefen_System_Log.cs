/*
 * Writes, deletes and lists system log rows through the data layer. It has no update, so an entry
 * is only added or removed.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_System_Log
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_System_Log dal = new MelnoLia.Basic.DAL.dorbefen_System_Log();

        public int Add(MelnoLia.Data.Model.dorbefen_System_Log model)
        {
            return this.dal.Add(model);
        }

        public bool Delete(int sys_Log_ID)
        {
            return this.dal.Delete(sys_Log_ID);
        }

        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
