using Prot.Enums;

namespace SolveTo
{
	/// <summary>
	/// A mask of EMsrType bits.
	/// </summary>
	public class CT_MeasurementType
	{
		public CT_MeasurementType()
		{
		}

		public CT_MeasurementType(EMsrType val)
		{
			this.value = (int)val;
		}

		public int Value
		{
			get { return value; }
			set { this.value = value; }
		}

		private int value;
	}
}
