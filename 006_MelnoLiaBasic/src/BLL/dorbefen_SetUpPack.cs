/*
 * Adds, updates, deletes and reads set-up pack records, each call handed straight to the data
 * layer.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_SetUpPack
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_SetUpPack dal = new MelnoLia.Basic.DAL.dorbefen_SetUpPack();

        public int Add(MelnoLia.Data.Model.dorbefen_SetUpPack model)
        {
            return this.dal.Add(model);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_SetUpPack model)
        {
            return this.dal.Update(model);
        }

        public bool Delete(int Id)
        {
            return this.dal.Delete(Id);
        }

        public MelnoLia.Data.Model.dorbefen_SetUpPack GetModel(int Id)
        {
            return this.dal.GetModel(Id);
        }
    }
}
