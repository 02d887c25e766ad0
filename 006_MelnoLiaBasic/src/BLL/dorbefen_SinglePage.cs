/*
 * Manages single-page records through the data layer with sp_ID as the key. It also looks up a
 * page's custom class id and template path by id.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_SinglePage
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_SinglePage dal = new MelnoLia.Basic.DAL.dorbefen_SinglePage();

        public int Add(MelnoLia.Data.Model.dorbefen_SinglePage model)
        {
            return this.dal.Add(model);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_SinglePage model)
        {
            return this.dal.Update(model);
        }

        public bool Delete(int sp_ID)
        {
            return this.dal.Delete(sp_ID);
        }

        public MelnoLia.Data.Model.dorbefen_SinglePage GetModel(int sp_ID)
        {
            return this.dal.GetModel(sp_ID);
        }

        /// <summary>
        /// Both lookups return plain strings exactly as the data layer gives them.
        /// </summary>
        public string GetCustomClassIdById(int id)
        {
            return this.dal.GetCustomClassIdById(id);
        }

        public string GetTemPathById(int id)
        {
            return this.dal.GetTemPathById(id);
        }
    }
}
