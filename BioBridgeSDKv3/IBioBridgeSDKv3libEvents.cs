#pragma warning disable 1591

namespace BioBridgeSDKv3
{
    using System.Runtime.InteropServices;

    
    /// <summary>
    /// FDispatchable together with InterfaceIsIDispatch means the COM source calls these methods
    /// through IDispatch::Invoke and matches them by DispId rather than by position. The Guid is
    /// the interface id the source expects when a sink is connected, so changing it breaks that
    /// connection.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("1E692C77-4D3F-4475-83FD-85D8AEC31CBC")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBioBridgeSDKv3libEvents
    {
        
        /// <summary>
        /// DispIds 209 through 215 must equal the ids in the COM type library, or a callback goes
        /// to the wrong handler or to none. PreserveSig with InternalCall gives a runtime-supplied
        /// body, and the void return gets no HRESULT translation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(209)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnConnect();
        
        /// <summary>
        /// The timestamp arrives as six separate ints, year through second, followed by workCode.
        /// enrollNo is marshalled from a BSTR into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(210)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAttTransaction([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string enrollNo, [System.Runtime.InteropServices.InAttribute()] int IsInValid, [System.Runtime.InteropServices.InAttribute()] int AttState, [System.Runtime.InteropServices.InAttribute()] int verifyMode, [System.Runtime.InteropServices.InAttribute()] int year, [System.Runtime.InteropServices.InAttribute()] int month, [System.Runtime.InteropServices.InAttribute()] int day, [System.Runtime.InteropServices.InAttribute()] int hour, [System.Runtime.InteropServices.InAttribute()] int minute, [System.Runtime.InteropServices.InAttribute()] int second, [System.Runtime.InteropServices.InAttribute()] int workCode);
        
        /// <summary>
        /// Takes no arguments, so a handler learns only that the event fired.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(211)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDisConnect();
        
        /// <summary>
        /// EventType is passed on as a raw int with no mapping in this code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(212)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDoor([System.Runtime.InteropServices.InAttribute()] int EventType);
        
        /// <summary>
        /// Takes no arguments, like OnConnect and OnDisConnect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(213)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnFinger();
        
        /// <summary>
        /// Here enrollNo is an int, unlike the BSTR string in the two transaction callbacks, so
        /// handlers for both cannot share one conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(214)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAlarm([System.Runtime.InteropServices.InAttribute()] int AlarmType, [System.Runtime.InteropServices.InAttribute()] int enrollNo, [System.Runtime.InteropServices.InAttribute()] int Verified);
        /// <summary>
        /// Has the same eleven parameters as OnAttTransaction but its own DispId 215, so the source
        /// can raise either one and each reaches a different handler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(215)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAttTransactionEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string enrollNo, [System.Runtime.InteropServices.InAttribute()] int IsInValid, [System.Runtime.InteropServices.InAttribute()] int AttState, [System.Runtime.InteropServices.InAttribute()] int verifyMode, [System.Runtime.InteropServices.InAttribute()] int year, [System.Runtime.InteropServices.InAttribute()] int month, [System.Runtime.InteropServices.InAttribute()] int day, [System.Runtime.InteropServices.InAttribute()] int hour, [System.Runtime.InteropServices.InAttribute()] int minute, [System.Runtime.InteropServices.InAttribute()] int second, [System.Runtime.InteropServices.InAttribute()] int workCode);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM exports; only managed subscribers use
    /// them. Each parameter list, including MarshalAs attributes, repeats the matching sink method
    /// so arguments pass through unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IBioBridgeSDKv3libEvents_OnConnectEventHandler();
    
    /// <summary>
    /// Must keep OnAttTransaction's eleven parameters in the same order and types, with the BStr
    /// marshalling on enrollNo.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IBioBridgeSDKv3libEvents_OnAttTransactionEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string enrollNo, [System.Runtime.InteropServices.InAttribute()] int IsInValid, [System.Runtime.InteropServices.InAttribute()] int AttState, [System.Runtime.InteropServices.InAttribute()] int verifyMode, [System.Runtime.InteropServices.InAttribute()] int year, [System.Runtime.InteropServices.InAttribute()] int month, [System.Runtime.InteropServices.InAttribute()] int day, [System.Runtime.InteropServices.InAttribute()] int hour, [System.Runtime.InteropServices.InAttribute()] int minute, [System.Runtime.InteropServices.InAttribute()] int second, [System.Runtime.InteropServices.InAttribute()] int workCode);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IBioBridgeSDKv3libEvents_OnDisConnectEventHandler();
    
    /// <summary>
    /// Carries the single EventType int from OnDoor.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IBioBridgeSDKv3libEvents_OnDoorEventHandler([System.Runtime.InteropServices.InAttribute()] int EventType);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IBioBridgeSDKv3libEvents_OnFingerEventHandler();
    /// <summary>
    /// Keeps enrollNo as an int, as OnAlarm does.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IBioBridgeSDKv3libEvents_OnAlarmEventHandler([System.Runtime.InteropServices.InAttribute()] int AlarmType, [System.Runtime.InteropServices.InAttribute()] int enrollNo, [System.Runtime.InteropServices.InAttribute()] int Verified);
    /// <summary>
    /// Identical in shape to the OnAttTransaction delegate but a distinct type, so handlers for the
    /// two events are not interchangeable without conversion.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IBioBridgeSDKv3libEvents_OnAttTransactionExEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string enrollNo, [System.Runtime.InteropServices.InAttribute()] int IsInValid, [System.Runtime.InteropServices.InAttribute()] int AttState, [System.Runtime.InteropServices.InAttribute()] int verifyMode, [System.Runtime.InteropServices.InAttribute()] int year, [System.Runtime.InteropServices.InAttribute()] int month, [System.Runtime.InteropServices.InAttribute()] int day, [System.Runtime.InteropServices.InAttribute()] int hour, [System.Runtime.InteropServices.InAttribute()] int minute, [System.Runtime.InteropServices.InAttribute()] int second, [System.Runtime.InteropServices.InAttribute()] int workCode);
    
    /// <summary>
    /// The events of IBioBridgeSDKv3libEvents as .NET events. ComEventInterface names the provider
    /// that the runtime creates for a COM object cast to this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(IBioBridgeSDKv3libEvents), typeof(IBioBridgeSDKv3libEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBioBridgeSDKv3libEvents_Event
    {
        /// <summary>
        /// Each event shares its name with a sink method and uses the delegate built from that
        /// method's parameters.
        /// </summary>
        event IBioBridgeSDKv3libEvents_OnConnectEventHandler OnConnect;
        /// <summary>
        /// Handlers receive the split date fields exactly as the sink gets them; no DateTime is
        /// assembled here.
        /// </summary>
        event IBioBridgeSDKv3libEvents_OnAttTransactionEventHandler OnAttTransaction;
        event IBioBridgeSDKv3libEvents_OnDisConnectEventHandler OnDisConnect;
        event IBioBridgeSDKv3libEvents_OnDoorEventHandler OnDoor;
        event IBioBridgeSDKv3libEvents_OnFingerEventHandler OnFinger;
        event IBioBridgeSDKv3libEvents_OnAlarmEventHandler OnAlarm;
        /// <summary>
        /// Subscribers to OnAttTransaction do not receive OnAttTransactionEx calls; the two are
        /// separate events.
        /// </summary>
        event IBioBridgeSDKv3libEvents_OnAttTransactionExEventHandler OnAttTransactionEx;
    }
}
#pragma warning restore 1591
