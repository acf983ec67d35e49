namespace SolveTo
{
	/// <summary>
	/// Summary description for CT_ConfirmationStatus.
	/// </summary>
	public class CT_ConfirmationStatus
	{
		/// <summary>
		/// Raw confirmation byte with no accessor.
		/// </summary>
		protected byte value;
		public CT_ConfirmationStatus()
		{
		}
	}
}
