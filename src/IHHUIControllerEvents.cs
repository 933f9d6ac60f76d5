namespace GalvaTro {
    
    
    /// <summary>
    /// The UI controller component's outgoing event interface, whose connection point Init asks for.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("FCE8E3D2-1058-483C-A1D6-2A691D7EE12C")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHHUIControllerEvents {
        
        /// <summary>
        /// The component is being destroyed.
        /// </summary>
        void destroyed_1();
        
        /// <summary>
        /// The component's object name changed.
        /// </summary>
        void objectNameChanged(string objectName);
        
        /// <summary>
        /// The presentation's state changed.
        /// </summary>
        void sigNotifyPPTStateChange(int state);
        
        /// <summary>
        /// The presentation's mode changed.
        /// </summary>
        void signalPPTChangeMode(int mode);
        
        /// <summary>
        /// The presentation's current page or page count changed.
        /// </summary>
        void signalPPTPageInfoChanged(int currentPage, int pageCount);
        
        /// <summary>
        /// The notice centre switched to another module.
        /// </summary>
        void signalNotityCenterModuleChanged(int module);
    }
}
