namespace SolveTo
{
	/// <summary>
	/// Summary description for CT_AcessStatus.
	/// </summary>
	public class CT_AcessStatus
	{
		/// <summary>
		/// Raw status byte with no accessor.
		/// </summary>
		protected byte value;
		public CT_AcessStatus()
		{
		}
	}
}
