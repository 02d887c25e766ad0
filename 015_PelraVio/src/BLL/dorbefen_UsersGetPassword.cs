using System;
namespace PelraVio.BLL
{
	/// <summary>
	/// dorbefen_UsersGetPassword(找回密码申请)
	/// </summary>
	public class dorbefen_UsersGetPassword
	{
		private readonly PelraVio.DAL.dorbefen_UsersGetPassword dal=new PelraVio.DAL.dorbefen_UsersGetPassword();
		public dorbefen_UsersGetPassword()
		{}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(MelnoLia.Data.Model.dorbefen_UsersGetPassword model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 按 Guid 得到一条申请
		/// </summary>
		public MelnoLia.Data.Model.dorbefen_UsersGetPassword GetModel(string guid)
		{
			return dal.GetModel(guid);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(MelnoLia.Data.Model.dorbefen_UsersGetPassword model)
		{
			dal.Update(model);
		}
	}
}
