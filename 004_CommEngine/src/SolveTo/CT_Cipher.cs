using Prot.Enums;

namespace SolveTo
{
	/// <summary>
	/// The AP's encryption, held in one byte.
	/// </summary>
	public class CT_Cipher
	{
		public CT_Cipher()
		{
		}

		public CT_Cipher(ECipher val)
		{
			this.value = val;
		}

		public ECipher Value
		{
			get { return value; }
			set { this.value = value; }
		}

		private ECipher value;
	}
}
