namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Adds, reads and updates user activation records through the data layer. GetModel is keyed by
    /// a guid string rather than an int id.
    /// </summary>
    public class dorbefen_UsersGetActiv
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_UsersGetActiv dal = new MelnoLia.Basic.DAL.dorbefen_UsersGetActiv();

        public int Add(MelnoLia.Data.Model.dorbefen_UsersGetActiv model)
        {
            return this.dal.Add(model);
        }

        public MelnoLia.Data.Model.dorbefen_UsersGetActiv GetModel(string guid)
        {
            return this.dal.GetModel(guid);
        }

        /// <summary>
        /// Any result from the data layer's Update is not passed on to the caller.
        /// </summary>
        public void Update(MelnoLia.Data.Model.dorbefen_UsersGetActiv model)
        {
            this.dal.Update(model);
        }
    }
}
