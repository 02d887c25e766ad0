/*
 * Passes custom-content records to and from the data layer without changing them. The static page
 * build loads the record it renders through GetModel, so a change to what GetModel returns changes
 * the generated HTML.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_Content
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_Content dal = new MelnoLia.Basic.DAL.dorbefen_Content();

        public int Add(MelnoLia.Data.Model.dorbefen_Content model)
        {
            return this.dal.Add(model);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_Content model)
        {
            return this.dal.Update(model);
        }

        public bool Delete(int ContentId)
        {
            return this.dal.Delete(ContentId);
        }

        /// <summary>
        /// The id list text goes to the data layer unchanged, so its format is whatever that
        /// layer's delete-by-list expects.
        /// </summary>
        public bool DeleteList(string ContentIdlist)
        {
            return this.dal.DeleteList(ContentIdlist);
        }

        public MelnoLia.Data.Model.dorbefen_Content GetModel(int ContentId)
        {
            return this.dal.GetModel(ContentId);
        }

        /// <summary>
        /// Both lookups return strings as the data layer gives them, so a class id comes back as
        /// text rather than a number.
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
