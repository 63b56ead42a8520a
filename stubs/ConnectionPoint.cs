// Stand-in for a COM connection point (there is no COM here), shared by the stand-in controls:
// Advise hands out a cookie per sink, Unadvise drops it, and the control calls the advised sinks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    public class ConnectionPoint : IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private readonly IConnectionPointContainer container;
        private readonly Type sinkInterface;
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private int lastCookie;

        public ConnectionPoint(IConnectionPointContainer container, Type sinkInterface)
        {
            this.container = container;
            this.sinkInterface = sinkInterface;
        }

        /// <summary>The advised sinks, copied, so that a sink may unadvise while it is called.</summary>
        public List<T> Sinks<T>()
        {
            return sinks.Values.Cast<T>().ToList();
        }

        /// <summary>Finds this connection point for the container's FindConnectionPoint.</summary>
        public void Find(Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != sinkInterface.GUID)
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
                throw new COMException("No connection for cookie " + dwCookie, CONNECT_E_NOCONNECTION);
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = sinkInterface.GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = container;
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
