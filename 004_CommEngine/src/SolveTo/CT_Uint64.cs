using System;

namespace SolveTo
{
	/// <summary>
	/// Summary description for CT_Uint64.
	/// Type represent an 64 bit unsigned int data structure.
	/// </summary>
	public class CT_Uint64
	{
		/// <summary>
		/// Holds the value as a signed long, so values above long.MaxValue read as negative.
		/// </summary>
		protected long value;
		public CT_Uint64()
		{
		}
	}
}
