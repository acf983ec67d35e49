using System;

using Prot.Enums;

using Util;

namespace SolveTo
{
	/// <summary>
	/// Summary description for CT_MacAddr.
	/// </summary>
	public class CT_MacAddr
	{
		#region Constructors

		public CT_MacAddr()
		{
		}

		/// <summary>
		/// Expects twelve hex digits once dashes are removed, for example "00-1A-2B-3C-4D-5E" gives
		/// bytes 0x00,0x1A,0x2B,0x3C,0x4D,0x5E. A shorter string throws IndexOutOfRangeException
		/// and a non-hex digit throws FormatException; extra characters are ignored.
		/// </summary>
		public CT_MacAddr(string val)
		{
			val = val.Replace("-", ""); // - in case we got a hex mac to convert, this will remove dashes
			byte[] mac = new byte[6];
			for (int i = 0 ; i < 6 ; ++i)
			{
				byte high, low;
				char tmp = val[i * 2];
				// Multiplying the first digit by 16 gives the high nibble, so 'A' then '5' give
				// 160 + 5 = 165.
				high = (byte)(System.Byte.Parse(tmp.ToString(), System.Globalization.NumberStyles.HexNumber) * 16);
				low = System.Byte.Parse(val[i * 2 + 1].ToString(), 
					System.Globalization.NumberStyles.HexNumber);
				mac[i] = (byte)(high + low);
			}
			this.value = mac;
		}

		/// <summary>
		/// Arrays longer than six bytes are cut to their first six; arrays of six or fewer, and
		/// null, are kept as the same reference.
		/// </summary>
		public CT_MacAddr(byte[] val)
		{
			if ((val != null) && (val.Length > 6))
			{
				this.value = new byte[6];
				this.value[0] = val[0];
				this.value[1] = val[1];
				this.value[2] = val[2];
				this.value[3] = val[3];
				this.value[4] = val[4];
				this.value[5] = val[5];
			}
			else
				this.value = val;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Compares equal both to another CT_MacAddr and to a raw byte array holding the same
		/// bytes.
		/// </summary>
		public override bool Equals(object obj)
		{
			CT_MacAddr mb;
			byte[] b = (byte[])(obj as byte[]);
			if (b != null)
				return Globals.IsEqual(value, b);
			mb = (CT_MacAddr)(obj  as CT_MacAddr);
			if (mb != null)
				return Globals.IsEqual(value, mb.value);
			return false;
		}
		/// <summary>
		/// Taken from the text of the bytes, so two addresses with equal bytes give the same hash
		/// code.
		/// </summary>
		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		/// <summary>
		/// Gives dash-separated hex, for example "00-1A-2B-3C-4D-5E"; empty with no address.
		/// </summary>
		public override string ToString()
		{
			return this.value == null ? string.Empty : BitConverter.ToString(this.value);
		}
		#endregion
		#region Members
		private byte[] value;
		#endregion
	}
}
