namespace DorneTro
{
    /// <summary>
    /// Used to marshal a scan-updated notice onto the UI thread.
    /// </summary>
    internal delegate void ScanUpdatedInvoker();
}
