/*
 * Adds and deletes role-permission links through the data layer, with rp_ID as the key for
 * deletion.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_RolePermissions
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_RolePermissions dal = new MelnoLia.Basic.DAL.dorbefen_RolePermissions();

        public int Add(MelnoLia.Data.Model.dorbefen_RolePermissions model)
        {
            return this.dal.Add(model);
        }

        public bool Delete(int rp_ID)
        {
            return this.dal.Delete(rp_ID);
        }
    }
}
