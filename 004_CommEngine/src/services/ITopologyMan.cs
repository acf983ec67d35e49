/*
 * Supplies topology request lists in both V3 and V4 formats.
 */
using CommEngine;

namespace services
{
    public interface ITopologyMan
    {
        CCMP_IE_TopologyReqV3[] GetTopologyV3List();
        CCMP_IE_TopologyReqV4[] GetTopologyV4List();
    }
}
