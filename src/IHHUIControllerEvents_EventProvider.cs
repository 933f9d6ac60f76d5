/*
 * Connects .NET delegates to a COM component's outgoing event interface through the
 * connection-point mechanism, for six events: destroyed_1, objectNameChanged,
 * sigNotifyPPTStateChange, signalPPTChangeMode, signalPPTPageInfoChanged and
 * signalNotityCenterModuleChanged. The constructor stores the component's connection-point
 * container. The first add on an uninitialised provider calls Init, which looks up the connection
 * point. Each add then registers its own sink helper and cookie. Each remove withdraws one
 * matching helper and releases the connection point once the last helper goes. Finalize and
 * Dispose withdraw all helpers at once. Every method that changes the shared fields holds a
 * monitor lock on the provider instance.
 */
namespace GalvaTro {
    
    
    /// <summary>
    /// Provides access to IHHUIControllerEvents Event Support
    /// </summary>
    internal sealed partial class IHHUIControllerEvents_EventProvider : IHHUIControllerEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor; Init asks it for the connection point again whenever the
        /// provider has been torn down and a new add arrives.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per successful add, in the order they were added. It is null
        /// before the first add and again after the last removal or Finalize, which is why the
        /// remove methods test it for null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means uninitialised: the add methods call Init when it is null and Finalize does
        /// nothing when it is null. It is set and cleared together with m_aEventSinkHelpers, so
        /// whenever it is non-null the list is too.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point of the event interface and starts an empty
        /// helper list. It replaces any earlier list, so it must only run while m_ConnectionPoint
        /// is null, as each add method ensures under the lock.
        /// </summary>
        private void Init() {
            // These 16 bytes, in System.Guid byte order, identify the event interface. The id must
            // match what the component exposes for FindConnectionPoint to return its connection
            // point.
            System.Guid eventInterfaceId = new System.Guid(new byte[] {
                        210,
                        227,
                        232,
                        252,
                        88,
                        16,
                        60,
                        72,
                        161,
                        214,
                        42,
                        105,
                        29,
                        126,
                        225,
                        44});
            // The connection point is fetched before the list is created, so a lookup that throws
            // leaves no new list behind.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
  
        /// <summary>
        /// Subscribes one handler to destroyed_1. The pattern is shared by every add method here,
        /// which differ only in the helper field they fill: initialise if needed, register a fresh
        /// helper with the component, then record it.
        /// </summary>
        public void add_destroyed_1(IHHUIControllerEvents_destroyed_1EventHandler handler) {
            // The lock covers the null test, Init and the list update, so two concurrent first
            // adds cannot both run Init.
            System.Threading.Monitor.Enter(this);
            try {
                // Covers both the very first add and an add after the last helper was removed or
                // Finalize ran.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new helper is made for every call, so adding the same handler twice gives two
                // helpers with two cookies, and the component calls the handler once through each.
                IHHUIControllerEvents_SinkHelper helper = new IHHUIControllerEvents_SinkHelper();
                // Advise registers the helper as an event sink and writes the cookie into the
                // helper; Unadvise later needs exactly that cookie. If Advise throws, the helper
                // never reaches the list.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                // The delegate is stored only after Advise returns, so the helper is already
                // registered with the component before its destroyed_1 delegate is set.
                helper.m_destroyed_1Delegate = handler;
                // Removal scans the list from the front, so when duplicates exist the
                // earliest-added one is withdrawn first.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Withdraws the first helper whose destroyed_1 delegate equals the handler. A handler that
        /// was never added, or was added for a different event, changes nothing. The same logic
        /// appears in each remove method.
        /// </summary>
        public void remove_destroyed_1(IHHUIControllerEvents_destroyed_1EventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is read before RemoveAt, so it still includes the helper about to
                    // be removed and tells whether that helper is the last one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) {
                        IHHUIControllerEvents_SinkHelper helper = ((IHHUIControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Only helpers whose destroyed_1 field is set can match. Delegate equality
                        // compares target and method, so a new delegate built over the same method
                        // and object still matches.
                        if (((helper.m_destroyed_1Delegate != null) 
                                    && (helper.m_destroyed_1Delegate.Equals(handler)))) {
                            // The helper leaves the list before Unadvise runs, so it is no longer
                            // tracked even if Unadvise throws.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with two helpers, count is 2, so the loop stops and one
                            // helper plus the connection point remain. Removing the other later
                            // sees count 1 and falls through to the release below.
                            if ((count > 1)) {
                                break;
                            }
                            // Releasing the connection point and nulling both fields returns the
                            // provider to its uninitialised state, so the next add runs Init
                            // again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same as add_destroyed_1 but fills the objectNameChanged delegate field.
        /// </summary>
        public void add_objectNameChanged(IHHUIControllerEvents_objectNameChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IHHUIControllerEvents_SinkHelper helper = new IHHUIControllerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_objectNameChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only helpers whose objectNameChanged field equals the handler, then removes the
        /// first one. It tears the connection down when that helper was the last one in the list,
        /// whatever event it carried.
        /// </summary>
        public void remove_objectNameChanged(IHHUIControllerEvents_objectNameChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) {
                        IHHUIControllerEvents_SinkHelper helper = ((IHHUIControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_objectNameChangedDelegate != null) 
                                    && (helper.m_objectNameChangedDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same as add_destroyed_1 but fills the sigNotifyPPTStateChange delegate field.
        /// </summary>
        public void add_sigNotifyPPTStateChange(IHHUIControllerEvents_sigNotifyPPTStateChangeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IHHUIControllerEvents_SinkHelper helper = new IHHUIControllerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_sigNotifyPPTStateChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Withdraws the first helper carrying this sigNotifyPPTStateChange handler, and releases
        /// the connection point when no other helper remains.
        /// </summary>
        public void remove_sigNotifyPPTStateChange(IHHUIControllerEvents_sigNotifyPPTStateChangeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) {
                        IHHUIControllerEvents_SinkHelper helper = ((IHHUIControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_sigNotifyPPTStateChangeDelegate != null) 
                                    && (helper.m_sigNotifyPPTStateChangeDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same as add_destroyed_1 but fills the signalPPTChangeMode delegate field.
        /// </summary>
        public void add_signalPPTChangeMode(IHHUIControllerEvents_signalPPTChangeModeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IHHUIControllerEvents_SinkHelper helper = new IHHUIControllerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_signalPPTChangeModeDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Withdraws the first helper carrying this signalPPTChangeMode handler, and releases the
        /// connection point when no other helper remains.
        /// </summary>
        public void remove_signalPPTChangeMode(IHHUIControllerEvents_signalPPTChangeModeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) {
                        IHHUIControllerEvents_SinkHelper helper = ((IHHUIControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_signalPPTChangeModeDelegate != null) 
                                    && (helper.m_signalPPTChangeModeDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as add_destroyed_1 but fills the signalPPTPageInfoChanged delegate field.
        /// </summary>
        public void add_signalPPTPageInfoChanged(IHHUIControllerEvents_signalPPTPageInfoChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IHHUIControllerEvents_SinkHelper helper = new IHHUIControllerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_signalPPTPageInfoChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Withdraws the first helper carrying this signalPPTPageInfoChanged handler, and releases
        /// the connection point when no other helper remains.
        /// </summary>
        public void remove_signalPPTPageInfoChanged(IHHUIControllerEvents_signalPPTPageInfoChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) {
                        IHHUIControllerEvents_SinkHelper helper = ((IHHUIControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_signalPPTPageInfoChangedDelegate != null) 
                                    && (helper.m_signalPPTPageInfoChangedDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same as add_destroyed_1 but fills the signalNotityCenterModuleChanged delegate field.
        /// </summary>
        public void add_signalNotityCenterModuleChanged(IHHUIControllerEvents_signalNotityCenterModuleChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IHHUIControllerEvents_SinkHelper helper = new IHHUIControllerEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_signalNotityCenterModuleChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Withdraws the first helper carrying this signalNotityCenterModuleChanged handler, and
        /// releases the connection point when no other helper remains.
        /// </summary>
        public void remove_signalNotityCenterModuleChanged(IHHUIControllerEvents_signalNotityCenterModuleChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) {
                        IHHUIControllerEvents_SinkHelper helper = ((IHHUIControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_signalNotityCenterModuleChangedDelegate != null) 
                                    && (helper.m_signalNotityCenterModuleChangedDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A container that does not implement IConnectionPointContainer makes this cast throw
        /// InvalidCastException. No COM call happens here; the first add does the lookup.
        /// </summary>
        public IHHUIControllerEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Withdraws every recorded subscription at the component and releases the connection
        /// point, so that the next add runs Init again.
        /// </summary>
        public void Finalize() {
            // The same lock as add and remove, so teardown cannot interleave with a subscription
            // in progress.
            System.Threading.Monitor.Enter(this);
            try {
                // When nothing was ever added, or everything has already been removed or
                // finalised, there is nothing to withdraw, so a second call has no effect.
                if ((this.m_ConnectionPoint != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) {
                        IHHUIControllerEvents_SinkHelper helper = ((IHHUIControllerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Every recorded cookie is withdrawn whatever event its helper carries.
                        // The list is then dropped as a whole instead of being emptied entry by
                        // entry.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the same teardown as Finalize, then tells the garbage collector not to run a
        /// finaliser for this instance.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
