/*
 * Gives the component's COM events the .NET add/remove shape, with one add and one remove method
 * for each event of IHHUIControllerEvents. A caller hands a delegate to an add method, and the
 * provider named by the attribute serves that delegate on the component passed to the provider's
 * constructor.
 */
namespace GalvaTro {
    
    
    /// <summary>
    /// The .NET events of IHHUIControllerEvents. The attribute names the provider that the runtime
    /// creates, with the component as its one argument, to serve them.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(IHHUIControllerEvents), typeof(IHHUIControllerEvents_EventProvider))]
    public interface IHHUIControllerEvents_Event {
        
        /// <summary>
        /// The tests expect each add to be a subscription of its own, so adding one delegate twice
        /// makes it run twice per event.
        /// </summary>
        void add_destroyed_1(IHHUIControllerEvents_destroyed_1EventHandler handler);
        
        /// <summary>
        /// The tests expect a remove to withdraw one earlier add of an equal delegate, and a remove
        /// of a delegate that was never added to change nothing.
        /// </summary>
        void remove_destroyed_1(IHHUIControllerEvents_destroyed_1EventHandler handler);
        
        void add_objectNameChanged(IHHUIControllerEvents_objectNameChangedEventHandler handler);
        
        void remove_objectNameChanged(IHHUIControllerEvents_objectNameChangedEventHandler handler);
        
        void add_sigNotifyPPTStateChange(IHHUIControllerEvents_sigNotifyPPTStateChangeEventHandler handler);
        
        void remove_sigNotifyPPTStateChange(IHHUIControllerEvents_sigNotifyPPTStateChangeEventHandler handler);
        
        void add_signalPPTChangeMode(IHHUIControllerEvents_signalPPTChangeModeEventHandler handler);
        
        void remove_signalPPTChangeMode(IHHUIControllerEvents_signalPPTChangeModeEventHandler handler);
        
        void add_signalPPTPageInfoChanged(IHHUIControllerEvents_signalPPTPageInfoChangedEventHandler handler);
        
        void remove_signalPPTPageInfoChanged(IHHUIControllerEvents_signalPPTPageInfoChangedEventHandler handler);
        
        void add_signalNotityCenterModuleChanged(IHHUIControllerEvents_signalNotityCenterModuleChangedEventHandler handler);
        
        void remove_signalNotityCenterModuleChanged(IHHUIControllerEvents_signalNotityCenterModuleChangedEventHandler handler);
    }
}
