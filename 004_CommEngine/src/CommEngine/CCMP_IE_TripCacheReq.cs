/*
 * Holds a trip start or end element identified by a GUID byte array, with id and length, behind
 * public get and set properties.
 */
using SolveTo;
namespace CommEngine
{
	/// <summary>
	/// This Class represents trip start / end info element.
	/// </summary>
	public class CCMP_IE_TripCacheReq
	{
		#region Methods

		#region Constructor	
		/// <summary>
		/// Constructor 
		/// </summary>
		public CCMP_IE_TripCacheReq()
		{

		}
		#endregion
		#endregion

		#region Get/Set Methods

		public int IeId
		{
			get
			{
				return this.m_ieId;
			}
			set
			{
				this.m_ieId = value;
			}
		}
		public int MsgLength
		{
			get
			{
				return this.m_msgLength;
			}
			set
			{
				this.m_msgLength = value;
			}
		}
		/// <summary>
		/// Stores and returns the array itself, so a caller changing the array afterwards changes
		/// this element's GUID.
		/// </summary>
		public byte[] GUID
		{
			get
			{
				return this.m_GUID;
			}
			set
			{
				this.m_GUID = value;
			}
		}
		#endregion

		#region Members

		private int	m_ieId;
		private int m_msgLength;
		private byte[] m_GUID;

		#endregion

		#region Constants

		/// <summary>
		/// Readonly with no initializer, so it is 0.
		/// </summary>
		public readonly int SIZE;

		#endregion

	}
}
