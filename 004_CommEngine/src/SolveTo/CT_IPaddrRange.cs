namespace SolveTo
{
	/// <summary>
	/// This class represent the IP address range.
	/// Holds the ip address range, string representation of an ip address
	/// , and the size of the ip address struct (MIN,MAX array + 1 char + string size)
	/// </summary>
	public class CT_IPaddrRange
	{
		public CT_IPaddrRange()
		{
		}
		/// <summary>
		/// Every instance gets a zeroed 25-byte buffer.
		/// </summary>
		public static readonly int SIZE = 25;
		byte[] value = new byte[SIZE];
	}
}
