namespace MelnoLia.Plug
{
	/// <summary>
	/// Adds no members, so behaviour comes entirely from the MelnoLia.Utility base.
	/// </summary>
	public class xyEmail : MelnoLia.Utility.xyEmail
	{
		public xyEmail()
		{
		}
	}
}
