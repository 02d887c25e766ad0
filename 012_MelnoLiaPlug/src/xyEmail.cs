namespace MelnoLia.Plug
{
	/// <summary>
	/// Adds no members, so behaviour comes entirely from the DBUtility base.
	/// </summary>
	public class xyEmail : MelnoLia.DBUtility.xyEmail
	{
		public xyEmail()
		{
		}
	}
}
