using System.Net;

namespace SolveTo
{
	/// <summary>
	/// An IP address as its bytes; no bytes read as the unspecified address.
	/// </summary>
	public class CT_IPAddr
	{
		#region Constructors
		public CT_IPAddr()
		{
		}

		public CT_IPAddr(byte[] val)
		{
			this.value = val;
		}
		#endregion

		#region Methods
		public byte[] Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public override string ToString()
		{
			if (value == null || (value.Length != 4 && value.Length != 16))
				return IPAddress.Any.ToString();
			return new IPAddress(value).ToString();
		}
		#endregion

		#region Members
		private byte[] value;
		#endregion
	}
}
