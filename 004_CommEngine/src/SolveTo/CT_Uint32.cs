using System;

namespace SolveTo
{
	/// <summary>
	/// Summary description for CT_Uint32.
	/// Type represent an 32 bit unsigned int data structure.
	/// </summary>
	/// 
	public class CT_Uint32
	{
		#region Constructors

		/// <summary>
		/// Holds the value as a signed int, so values above int.MaxValue show up as negative
		/// numbers.
		/// </summary>
		public CT_Uint32 (int val) 
		{
			this.value = val;
		}
		public CT_Uint32 () 
		{
		}
		#endregion

		#region Methods

		#region Get/Set methods
		public int Value 
		{
			get { return value; }
			set { this.value = value; }
		}

		#endregion	// Get/Set methods
		#endregion	// Methods
		#region Memeber
		private int value;
		#endregion
	}
}
