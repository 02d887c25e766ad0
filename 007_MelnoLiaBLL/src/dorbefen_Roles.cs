/*
 * Business layer for role records that hands ID lookups, inserts, updates, deletes and list
 * queries to the DAL. It adds a cached model lookup and turns DataSet rows into model objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MelnoLia.DAL;
using MelnoLia.Model;
using MelnoLia.Utility;

namespace MelnoLia.BLL
{
    /// <summary>
    /// dorbefen_Roles
    /// </summary>
    public class dorbefen_Roles
    {
        private readonly MelnoLia.DAL.dorbefen_Roles dal = new MelnoLia.DAL.dorbefen_Roles();
        public dorbefen_Roles()
		{
		}
	
		public  int GetMaxId()
		{
		return dal.GetMaxId();
		}
	
        public bool Exists(int r_ID)
        {
          return dal.Exists(r_ID);
        }	
		
		public int  Add(MelnoLia.Model.dorbefen_Roles model)
        {
          return dal.Add( model );
        }
		
		public  void  Update(MelnoLia.Model.dorbefen_Roles model)
        {
           dal.Update( model );
        }
		
		public  void  Delete(int r_ID)
        {
           dal.Delete( r_ID );
        }
		
		public MelnoLia.Model.dorbefen_Roles GetModel(int r_ID)
        {
           return dal.GetModel( r_ID );
        }
		
		public MelnoLia.Model.dorbefen_Roles GetModelByCache(int r_ID)
        {
            //首先读取缓存变量
            string CacheKey = "dorbefen_RolesModel-" + r_ID;
            // The key is "dorbefen_RolesModel-" plus r_ID. On a miss, a non-null DAL model is
            // cached until ModelCache minutes from now. Exceptions are swallowed, so a failed load
            // returns null.
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    //如果缓存为空则读取数据
                    objModel = dal.GetModel(r_ID);
                    //如果数据不为空则写入缓存
                    if (objModel != null)
                    {

                        int ModelCache = ConfigHelper.GetConfigInt("ModelCache");
                        DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (MelnoLia.Model.dorbefen_Roles)objModel;
        }
		
		public  DataSet GetList(string strWhere)
        {
           return dal.GetList(strWhere);
        }
		
		public List<MelnoLia.Model.dorbefen_Roles> GetModelList(string strWhere)
        {
             DataSet ds = dal.GetList(strWhere);

             List<MelnoLia.Model.dorbefen_Roles> List = new List<MelnoLia.Model.dorbefen_Roles>();
			  // Only the first table is read. r_ID and r_AddTime are parsed when non-empty and
			  // keep their defaults otherwise, while r_Name is copied as text, so DBNull becomes
			  // an empty string.
			  int rowsCount = ds.Tables[0].Rows.Count;
			  if (rowsCount > 0)
			  {
				  MelnoLia.Model.dorbefen_Roles model;
				  for (int n = 0; n < rowsCount; n++)
				  {
					 model = new MelnoLia.Model.dorbefen_Roles();
						if(ds.Tables[0].Rows[n]["r_ID"].ToString()!="")
						{
							model.r_ID= int.Parse(ds.Tables[0].Rows[n]["r_ID"].ToString());
						}
					model.r_Name= ds.Tables[0].Rows[n]["r_Name"].ToString();
						if(ds.Tables[0].Rows[n]["r_AddTime"].ToString()!="")
						{
							model.r_AddTime= DateTime.Parse(ds.Tables[0].Rows[n]["r_AddTime"].ToString());
						}

					List.Add(model);
				  }
			  }
			  return List;
        }

        public DataSet GetAllList()
        {
            return GetList("");
        }
	}
}
