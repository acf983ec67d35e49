namespace SolveTo
{
    /// <summary>
    /// The user's id on the server.
    /// </summary>
    public class CT_CnuId
    {
        private int value;

        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }

        #region ctor
        public CT_CnuId()
        {
        }

        public CT_CnuId(int cnuId)
        {
            value = cnuId;
        }
        #endregion ctor
    }
}
