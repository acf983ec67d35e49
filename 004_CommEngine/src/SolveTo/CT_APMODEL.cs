namespace SolveTo
{
	/// <summary>
	/// Summary description for CT_APMODEL.
	/// </summary>
	public class CT_APModel
	{
		/// <summary>
		/// Plain 16-bit model value with no range check.
		/// </summary>
		private short value;

		public short Value
		{
			get { return this.value; }
			set { this.value=value; }
		}
		public CT_APModel()
		{
		}
	}
}
