// Stand-in for the UI controller component: the real one is a COM server on its own host and
// cannot run here. It serves the one connection point for IHHUIControllerEvents, records the
// sinks advised on it, and lets its caller raise the component's events on them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace GalvaTro.Stubs {

    /// <summary>
    /// The UI controller component, with its one connection point.
    /// </summary>
    public sealed class HHUIController : IConnectionPointContainer, IConnectionPoint {

        /// <summary>
        /// CONNECT_E_NOCONNECTION: no such connection point, or no connection under that cookie.
        /// </summary>
        private const int NoConnection = unchecked((int)0x80040200);

        private readonly Dictionary<int, IHHUIControllerEvents> sinks = new Dictionary<int, IHHUIControllerEvents>();

        private int lastCookie;

        /// <summary>
        /// Calls raise on every sink advised at this moment.
        /// </summary>
        public void Raise(Action<IHHUIControllerEvents> raise) {
            foreach (IHHUIControllerEvents sink in this.sinks.Values.ToList()) {
                raise(sink);
            }
        }

        /// <summary>
        /// Hands out the connection point as a COM object, as a real component does, so that
        /// its client may release it with Marshal.ReleaseComObject.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            if (riid != typeof(IHHUIControllerEvents).GUID) {
                throw new COMException("No connection point for this interface.", NoConnection);
            }
            IntPtr unknown = Marshal.GetIUnknownForObject(this);
            try {
                ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ConnectionPointObject));
            }
            finally {
                Marshal.Release(unknown);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
            throw new NotImplementedException();
        }

        public void Advise(object pUnkSink, out int pdwCookie) {
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, (IHHUIControllerEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie) {
            if (!this.sinks.Remove(dwCookie)) {
                throw new COMException("No connection under this cookie.", NoConnection);
            }
        }

        public void GetConnectionInterface(out Guid pIID) {
            pIID = typeof(IHHUIControllerEvents).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) {
            ppCPC = this;
        }

        public void EnumConnections(out IEnumConnections ppEnum) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The class of the COM object under which the connection point is handed out.
        /// </summary>
        [ComImport, Guid("6B1F0E52-3C7A-4E8D-9A41-2F5D8C0B7E13")]
        private class ConnectionPointObject {
        }
    }
}
