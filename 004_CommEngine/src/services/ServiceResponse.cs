/*
 * Base for all response types: keeps a response id, set once by the subclass constructor, and a
 * header.
 */
namespace services
{
	/// <summary>
	///  Abstract class for all services rsponses types.
	/// </summary>
	/// 
	public abstract class ServiceResponse : Service
	{
		#region Constructor
		public ServiceResponse (Prot.Enums.CCMPResIDS _ID)
		{
			// Stored as int and cast back to CCMPResIDS by ID.
			rspID = (int)_ID;
		}
		#endregion

		#region ID - Get/Set method for the ID
		public Prot.Enums.CCMPResIDS ID
		{
			get { return (Prot.Enums.CCMPResIDS)rspID; }
			set { rspID = (int)value; }
		}
		#endregion

		#region SrvcHeader - Get/Set method for the header
		public ServiceHeader SrvcHeader
		{
			get { return serviceHeader; }
			set { serviceHeader = value; }
		}
		#endregion

		#region Members
		/// <summary>
		/// Every request starts with one shared static header, but a response has no header until
		/// SrvcHeader is set.
		/// </summary>
		private ServiceHeader serviceHeader;	// Header
		private int rspID;										// Response id 
		#endregion
	}
}
