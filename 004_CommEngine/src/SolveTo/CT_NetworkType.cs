/*
 * Wraps a one-byte network type, with 0 for infrastructure and 1 for ad hoc.
 */
namespace SolveTo
{
	/// <summary>
	/// Summary description for CT_NetworkType.
	/// </summary>
	public class CT_NetworkType
	{
		#region Constructors

		/// <summary>
		/// Accepts any byte; values other than 0 and 1 are stored as given.
		/// </summary>
		public CT_NetworkType (byte val) 
		{
			this.value = val;
		}
		/// <summary>
		/// Leaves the value at 0, the same as INFRASTRUCTURE.
		/// </summary>
		public CT_NetworkType () 
		{
		}
		#endregion
		#region Constants
		public static readonly int SIZE = 1;
		public static readonly byte INFRASTRUCTURE = 0;
		public static readonly byte ADHOC = 1;

		#endregion
		#region Members
		private byte value;
		#endregion
	}
}
