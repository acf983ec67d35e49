/*
 * Declares one delegate signature per notification: Wi-Fi on and off, connecting and
 * disconnecting, scanning, manual and automatic connection attempts, ActiveSync and server
 * replies.
 */
namespace MeldeNia
{
    using Prot.Enums;

    internal delegate void WifiOnInvoker();
    internal delegate void WiFiDisconnectInvoker();
    internal delegate void WiFiLoginOnlyInvoker();
    internal delegate void WiFiConnectInvoker();
    /// <summary>
    /// Notifications about a specific network take its SSID as a string, while the state-only ones
    /// take no arguments.
    /// </summary>
    internal delegate void WiFiAssociatedInvoker(string _SSID);
    internal delegate void ScanUpdatedInvoker();
    internal delegate void TryingToConnectInvoker(string _SSID);
    internal delegate void AutomaticConFailedInvoker();
    internal delegate void ManualConnectDoneInvoker();
    internal delegate void ManualTryingToConnectInvoker(string _SSID);
    internal delegate void ManualConnectFailedInvoker(string _SSID);
    internal delegate void ActivSyncDetectedInvoker();
    internal delegate void PelbeVikTerminatedInvoker();
    internal delegate void WiFiOffInvoker();
    internal delegate void SeekModeDoneInvoker();
    /// <summary>
    /// The server login result arrives as an ECStatus value from Prot.Enums, and the topology
    /// result as a short count named NumUsrsOnSpot.
    /// </summary>
    internal delegate void SrvLoginResInvoker(ECStatus _Status);
    internal delegate void SrvTopologyResInvoker(short NumUsrsOnSpot);
    internal delegate void INetTestInvoker(string _SSID);
    internal delegate void ManualINetTestInvoker(string _SSID);
    /// <summary>
    /// The client registration outcome is passed only as a success flag.
    /// </summary>
    internal delegate void ClientRegResInvoker(bool _Success);
}
