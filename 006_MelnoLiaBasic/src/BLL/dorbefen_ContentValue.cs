/*
 * Adds and updates custom-content field values through the data layer. It offers no read or
 * delete, so those go through other classes.
 */
namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    public class dorbefen_ContentValue
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_ContentValue dal = new MelnoLia.Basic.DAL.dorbefen_ContentValue();

        public int Add(MelnoLia.Data.Model.dorbefen_ContentValue model)
        {
            return this.dal.Add(model);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_ContentValue model)
        {
            return this.dal.Update(model);
        }
    }
}
