/*
 * Looks up an APInfo in a list by its MAC address string.
 */
using System;

namespace Prot.ServerObjs.Req
{
    public interface IApFinder
    {
        APInfo FindAPInList(String _MacAddr);
    }
}
