/*
 * Bridges the COM event interface to .NET delegates. The controller calls a sink's
 * IHHUIControllerEvents method, and the sink passes the arguments unchanged to the delegate in the
 * matching field. The fields are public so that whoever creates the sink can set its delegate and
 * store the cookie that Advise returned.
 */
namespace GalvaTro {
    
    
    /// <summary>
    /// The sink that each add method advises. It holds one subscription's cookie and the one
    /// delegate that the add method set, and passes its event on to that delegate.
    /// </summary>
    internal sealed class IHHUIControllerEvents_SinkHelper : IHHUIControllerEvents {
        
        /// <summary>
        /// Identifies this sink's advise on the controller. Unadvise takes this value and throws a
        /// COMException with CONNECT_E_NOCONNECTION if no sink is held under it.
        /// </summary>
        public int m_dwCookie;
        
        public IHHUIControllerEvents_destroyed_1EventHandler m_destroyed_1Delegate;
        
        public IHHUIControllerEvents_objectNameChangedEventHandler m_objectNameChangedDelegate;
        
        public IHHUIControllerEvents_sigNotifyPPTStateChangeEventHandler m_sigNotifyPPTStateChangeDelegate;
        
        public IHHUIControllerEvents_signalPPTChangeModeEventHandler m_signalPPTChangeModeDelegate;
        
        public IHHUIControllerEvents_signalPPTPageInfoChangedEventHandler m_signalPPTPageInfoChangedDelegate;
        
        public IHHUIControllerEvents_signalNotityCenterModuleChangedEventHandler m_signalNotityCenterModuleChangedDelegate;
        
        /// <summary>
        /// Raise calls an event on every advised sink, so a sink whose delegate belongs to another
        /// event arrives here with a null field and does nothing.
        /// </summary>
        public void destroyed_1() {
            if ((this.m_destroyed_1Delegate != null)) {
                this.m_destroyed_1Delegate();
            }
        }
        
        public void objectNameChanged(string objectName) {
            if ((this.m_objectNameChangedDelegate != null)) {
                this.m_objectNameChangedDelegate(objectName);
            }
        }
        
        public void sigNotifyPPTStateChange(int state) {
            if ((this.m_sigNotifyPPTStateChangeDelegate != null)) {
                this.m_sigNotifyPPTStateChangeDelegate(state);
            }
        }
        
        public void signalPPTChangeMode(int mode) {
            if ((this.m_signalPPTChangeModeDelegate != null)) {
                this.m_signalPPTChangeModeDelegate(mode);
            }
        }
        
        /// <summary>
        /// Both arguments pass through as given: page 3 of 12 reaches the delegate as (3, 12).
        /// </summary>
        public void signalPPTPageInfoChanged(int currentPage, int pageCount) {
            if ((this.m_signalPPTPageInfoChangedDelegate != null)) {
                this.m_signalPPTPageInfoChangedDelegate(currentPage, pageCount);
            }
        }
        
        public void signalNotityCenterModuleChanged(int module) {
            if ((this.m_signalNotityCenterModuleChangedDelegate != null)) {
                this.m_signalNotityCenterModuleChangedDelegate(module);
            }
        }
    }
}
