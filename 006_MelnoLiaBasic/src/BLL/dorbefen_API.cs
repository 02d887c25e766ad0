/*
 * Passes API record writes and reads straight to its own data-access object. Add returns the data
 * layer's int result, Update and Delete return its success flag, and GetModel returns the record
 * for an id.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_API
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_API dal = new MelnoLia.Basic.DAL.dorbefen_API();

        public int Add(MelnoLia.Data.Model.dorbefen_API model)
        {
            return this.dal.Add(model);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_API model)
        {
            return this.dal.Update(model);
        }

        public MelnoLia.Data.Model.dorbefen_API GetModel(int Id)
        {
            return this.dal.GetModel(Id);
        }

        public bool Delete(int Id)
        {
            return this.dal.Delete(Id);
        }
    }
}
