namespace SolveTo
{
	/// <summary>
	/// Type represent an 16 bit unsigned int data structure, held as a short.
	/// </summary>
	public class CT_Uint16
	{
		#region Constructors
		public CT_Uint16 (short val) 
		{
			this.value = val;
		}
		public CT_Uint16 () 
		{
		}
		#endregion

		#region Get/Set methods
		public short Value 
		{
			get { return value; }
			set { this.value = value; }
		}
		#endregion

		#region Memeber
		private short value;
		#endregion
	}
}
