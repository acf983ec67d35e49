/*
 * Holds a password retrieval response: a user id and a challenge question index, plus id and
 * length, behind get and set properties.
 */
namespace CommEngine
{
	/// <summary>
	/// Summary description for CCMP_IE_PwdRetrieveRsp.
	/// </summary>
	public class CCMP_IE_PwdRetrieveRsp
	{
		#region Constructor	
		public CCMP_IE_PwdRetrieveRsp()
		{
		}
		#endregion

		#region Get/Set Methods


		/// <summary>
		/// Id and length are protected, so outside code reaches only the user id and the question
		/// index.
		/// </summary>
		protected int IeId 
		{
			set
			{   
				this.m_ieId = value;
			}
            get
            {   
                return this.m_ieId;
            }
		}


		protected int MsgLength 
		{
			set
			{   
				this.m_msgLength = value;
			}
            get
            {   
                return this.m_msgLength;
            }
		}

		public SolveTo.CT_CnuId CnuId 
		{
			set
			{   
				this.m_cnuId = value;
			}
            get
            {   
                return this.m_cnuId;
            }
		}

		/// <summary>
		/// A byte, so the index ranges from 0 to 255.
		/// </summary>
		public byte ChallengeQuestionIdx 
		{
			set
			{   
				this.m_challengeQuestionIdx = value;
			}
			get
			{
				return this.m_challengeQuestionIdx;
			}
		}

		#endregion	

		#region Members

		private int m_ieId;	
		private int m_msgLength;
		private SolveTo.CT_CnuId m_cnuId;	//user id 
		private byte m_challengeQuestionIdx;	//The index of challenge question 

		#endregion	

		#region Constants

		/// <summary>
		/// Initialized to 0 and readonly, so it stays 0.
		/// </summary>
		public readonly int SIZE = 0;

		#endregion	

	}
}
