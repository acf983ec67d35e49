using Comm;
using Prot;
using Prot.Enums;
using Util;

namespace services
{
	/// <summary>
	///  Abstract class for all services requests types.
	/// </summary>
	/// 
	public abstract class ServiceRequest : Service
	{	
		#region Constructor
		/// <summary>
		/// Every request is given the same static header object, so a change made through one
		/// request's SrvcHeader is seen by all requests that still hold it.
		/// </summary>
		public ServiceRequest (CCMPReqIDS _ID)
		{
			reqID = (int)_ID;
			serviceHeader = m_UniqueHeader;
		}
		#endregion

		#region Equals
		/// <summary>
		/// Requests are equal when their type ids match, whatever their payload, so two requests of
		/// the same type collide in hash sets and dictionaries.
		/// </summary>
		public override bool Equals(object obj)
		{
			ServiceRequest other = obj as ServiceRequest;
			if (other == null)
				return false;

			return (this.ID == other.ID);
		}
		#endregion
		#region GetHashCode
		/// <summary>
		/// Agrees with Equals by hashing only the request id.
		/// </summary>
		public override int GetHashCode()
		{
			return (int)this.ID;
		}
		#endregion

		#region ID - Get/Set method for the ID
		public CCMPReqIDS ID
		{
			get { return (CCMPReqIDS)reqID; }
			set { reqID = (int)value; }
		}
		#endregion
		#region SrvcHeader - Get/Set method for the header
		public ServiceHeader SrvcHeader
		{
			get { return serviceHeader; }
			set { serviceHeader = value; }
		}
		#endregion
		#region PrepareReq
		/// <summary>
		/// An abstarct factory which prepares the request data ...
		/// </summary>
		/// 
		public abstract void PrepareReq();
		#endregion
		#region MethodOnServer
		/// <summary>
		/// The remote method which gets this request..
		/// </summary>
		/// 
		public abstract string MethodOnServer {get;}
		#endregion

		#region Members
		private ServiceHeader serviceHeader;	// Header
		private int reqID;			  // Request id (Request type)
		/// <summary>
		/// Shared by all ServiceRequest instances.
		/// </summary>
		private static ServiceHeader m_UniqueHeader = new ServiceHeader();  // Header
		#endregion
	}
}
