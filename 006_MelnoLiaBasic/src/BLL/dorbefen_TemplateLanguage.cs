namespace MelnoLia.Basic.BLL
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Lists template language records as typed models. It runs the data layer's GetList for the
    /// where text and maps each row of the first result table, so no match gives an empty list.
    /// </summary>
    public class dorbefen_TemplateLanguage
    {
        private readonly MelnoLia.Basic.DAL.dorbefen_TemplateLanguage dal = new MelnoLia.Basic.DAL.dorbefen_TemplateLanguage();

        public List<MelnoLia.Data.Model.dorbefen_TemplateLanguage> GetModelList(string strWhere)
        {
            List<MelnoLia.Data.Model.dorbefen_TemplateLanguage> modelList = new List<MelnoLia.Data.Model.dorbefen_TemplateLanguage>();
            foreach (DataRow row in this.dal.GetList(strWhere).Tables[0].Rows)
            {
                modelList.Add(this.dal.DataRowToModel(row));
            }
            return modelList;
        }
    }
}
