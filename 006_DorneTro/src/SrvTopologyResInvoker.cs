namespace DorneTro
{
    /// <summary>
    /// Used to marshal the user count for a spot onto the UI thread.
    /// </summary>
    internal delegate void SrvTopologyResInvoker(short NumUsrsOnSpot);
}
