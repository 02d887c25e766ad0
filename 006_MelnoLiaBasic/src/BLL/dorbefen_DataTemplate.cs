namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Offers add, update, delete and read of data templates, each one passed straight to a private
    /// data-access object.
    /// </summary>
    public class dorbefen_DataTemplate
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_DataTemplate dal = new MelnoLia.Basic.DAL.dorbefen_DataTemplate();

        public int Add(MelnoLia.Data.Model.dorbefen_DataTemplate model)
        {
            return this.dal.Add(model);
        }

        public bool Update(MelnoLia.Data.Model.dorbefen_DataTemplate model)
        {
            return this.dal.Update(model);
        }

        public bool Delete(int Id)
        {
            return this.dal.Delete(Id);
        }

        public MelnoLia.Data.Model.dorbefen_DataTemplate GetModel(int Id)
        {
            return this.dal.GetModel(Id);
        }

        /// <summary>
        /// The where text is passed on as written and is not checked here.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }
    }
}
