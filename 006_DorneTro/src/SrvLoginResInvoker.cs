using Prot.Enums;

namespace DorneTro
{
    /// <summary>
    /// Used to marshal the server login status onto the UI thread.
    /// </summary>
    internal delegate void SrvLoginResInvoker(ECStatus _Status);
}
