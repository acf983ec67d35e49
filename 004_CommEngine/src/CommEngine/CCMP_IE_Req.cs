namespace CommEngine
{
	/// <summary>
	/// base Request CCMP IE
	/// </summary>
	public abstract class CCMP_IE_Req 
	{
		#region Methods
		/// <summary>
		/// The concrete request will create its CCMP related structr.
		/// </summary>
		/// 
		public abstract void PrepareIE();
		#endregion
	}
}
