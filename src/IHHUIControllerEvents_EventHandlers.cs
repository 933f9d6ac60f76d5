namespace GalvaTro {
    
    
    /// <summary>
    /// Handles IHHUIControllerEvents.destroyed_1.
    /// </summary>
    public delegate void IHHUIControllerEvents_destroyed_1EventHandler();
    
    /// <summary>
    /// Handles IHHUIControllerEvents.objectNameChanged.
    /// </summary>
    public delegate void IHHUIControllerEvents_objectNameChangedEventHandler(string objectName);
    
    /// <summary>
    /// Handles IHHUIControllerEvents.sigNotifyPPTStateChange.
    /// </summary>
    public delegate void IHHUIControllerEvents_sigNotifyPPTStateChangeEventHandler(int state);
    
    /// <summary>
    /// Handles IHHUIControllerEvents.signalPPTChangeMode.
    /// </summary>
    public delegate void IHHUIControllerEvents_signalPPTChangeModeEventHandler(int mode);
    
    /// <summary>
    /// Handles IHHUIControllerEvents.signalPPTPageInfoChanged.
    /// </summary>
    public delegate void IHHUIControllerEvents_signalPPTPageInfoChangedEventHandler(int currentPage, int pageCount);
    
    /// <summary>
    /// Handles IHHUIControllerEvents.signalNotityCenterModuleChanged.
    /// </summary>
    public delegate void IHHUIControllerEvents_signalNotityCenterModuleChangedEventHandler(int module);
}
