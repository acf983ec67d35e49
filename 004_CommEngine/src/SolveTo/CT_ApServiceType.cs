/*
 * Wraps a one-byte access point service type, read raw through Value or as EServiceType.
 */
namespace SolveTo
{
	/// <summary>
	/// Summary description for CT_ApServiceType.
	/// </summary>
	public class CT_ApServiceType
	{
		public readonly static int SIZE = 1;

		private byte value;

		public byte Value
		{
			get { return this.value; }
			set { this.value=value; }
		}

		public Prot.Enums.EServiceType ServiceType
		{
			// Cast without a check, so an undefined byte gives an unnamed enum value.
			get { return (Prot.Enums.EServiceType)this.value;}
		}

		public CT_ApServiceType()
		{
		}
	}
}
