/*
 * Declares the managed bindings for one COM control class: its dispatch event interface, an
 * event-facing interface joined to an event provider, a coclass interface, and the class whose
 * bodiless methods the runtime forwards to the COM object by dispatch ID. The event provider is
 * built around a connection point container and finds the connection point whose GUID matches the
 * event interface. It keeps sink helpers whose cookies are unadvised on teardown, then releases
 * the connection point. Every method on GM8040xClass returns the COM call's result unchanged, so
 * any meaning of status values is left to callers.
 */
namespace GM8040XLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid here is what typeof(_DGM8040xEvents).GUID reads in Init, so it selects the
    /// connection point. InterfaceIsIDispatch means events would arrive through IDispatch, and the
    /// body declares no event methods.
    /// </summary>
    [Guid("E752B6C4-A038-11D8-B60A-00E04C9582BD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _DGM8040xEvents
    {
    }
    
    /// <summary>
    /// ComEventInterface pairs the event source interface with the provider type that manages its
    /// connection point. This interface declares no events, so there is nothing to subscribe to
    /// through it.
    /// </summary>
    [ComEventInterface(typeof(_DGM8040xEvents), typeof(_DGM8040xEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DGM8040xEvents_Event
    {
    }
    
    /// <summary>
    /// With CoClass, writing new GM8040x() in C# creates a GM8040xClass instance.
    /// </summary>
    [Guid("E752B6C3-A038-11D8-B60A-00E04C9582BD")]
    [CoClass(typeof(GM8040xClass))]
    [ComImport()]
    public interface GM8040x : _DGM8040x, _DGM8040xEvents_Event
    {
    }
    
    /// <summary>
    /// ClassInterfaceType.None keeps COM from seeing a generated class interface, so the sink
    /// exposes only _DGM8040xEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGM8040xEvents_SinkHelper : _DGM8040xEvents
    {
        
        /// <summary>
        /// Holds the cookie for this sink's advise on the connection point. Finalize hands it back
        /// to Unadvise. It is zero until something assigns it.
        /// </summary>
        public int m_dwCookie;
        
        internal _DGM8040xEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    /// <summary>
    /// Owns the connection point for _DGM8040xEvents and the sinks advised on it. Dispose and
    /// Finalize share one teardown, which can be run more than once because it clears the
    /// connection point.
    /// </summary>
    internal sealed class _DGM8040xEvents_EventProvider : _DGM8040xEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Set once in the constructor from the object passed in, and used only by Init to look up
        /// the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Created in Init. Finalize reads it only when m_ConnectionPoint is non-null, and casts
        /// every element to _DGM8040xEvents_SinkHelper, so other element types would throw there.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Stays null until FindConnectionPoint fills it. Finalize treats null as having nothing to
        /// tear down, and resets it to null when it finishes.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            // typeof(...).GUID comes from the Guid attribute on _DGM8040xEvents. It is copied to a
            // local because FindConnectionPoint takes the GUID by ref.
            System.Guid g = typeof(_DGM8040xEvents).GUID;
            // Fills m_ConnectionPoint through the out parameter. In the ComTypes declaration a
            // failing HRESULT surfaces as an exception, so the list below is not created if no
            // matching connection point exists.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out this.m_ConnectionPoint);
            // A new list replaces any earlier one, so sinks tracked before another Init would no
            // longer be unadvised.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer. No lookup happens here; Init does that.
        /// </summary>
        public _DGM8040xEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the same teardown as Finalize and then calls GC.SuppressFinalize. Because Finalize
        /// nulls the connection point, a second Dispose returns at once and unadvises nothing
        /// twice.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
        
        public void Finalize()
        {
            // A null connection point means no lookup succeeded, and it also makes repeated
            // teardown calls no-ops.
            if (this.m_ConnectionPoint == null)
            {
                return;
            }
            // Every tracked sink is disconnected by its cookie. The list itself is not cleared,
            // but the null check above stops it being walked again.
            foreach (_DGM8040xEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
            {
                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            }
            // Marshal.IsComObject and ReleaseComObject are Windows-only APIs, hence the platform
            // check. ReleaseComObject throws ArgumentException for objects that are not COM
            // wrappers, hence the IsComObject test.
            if (System.OperatingSystem.IsWindows() && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint))
            {
                // Decrements the runtime wrapper's reference count on the COM connection point
                // instead of waiting for garbage collection.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
            }
            // Cleared only after all sinks are unadvised, so a failure above leaves it set and a
            // later call retries.
            this.m_ConnectionPoint = null;
        }
    }
    
    /// <summary>
    /// ComImport with this Guid makes instances of this class be created from the registered COM
    /// class. Its extern methods carry no managed code. The type library flags mark it creatable,
    /// licensed and a control, and ComSourceInterfaces names _DGM8040xEvents as its event source.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [Guid("E752B6C5-A038-11D8-B60A-00E04C9582BD")]
    [ComImport()]
    [ComSourceInterfaces(typeof(_DGM8040xEvents))]
    public class GM8040xClass : _DGM8040x, GM8040x, _DGM8040xEvents_Event
    {
        
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime has the runtime dispatch this call to the COM
        /// object under DispId 1. With PreserveSig, the short the COM method returns comes back
        /// unchanged. nPort is passed by value as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern short Open(short nPort);
        
        /// <summary>
        /// Like every member below, this goes to the COM object under its DispId, and its return
        /// value is passed through uninterpreted.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short Close();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern short CmdGetStatus();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetMode();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetProcStep();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetSysErrorWord();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetStatusWord();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern short GetIoStatus();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern short GetTimeLeft();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdSetMode(short nMode);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdGetError();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        public virtual extern short GetDataInputErrorWord();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        public virtual extern short GetCpuErrorWord();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetProcError();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        public virtual extern short CmdResetSystem();
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdGetSwRelease();
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetSwRelease();
        
        /// <summary>
        /// The COM date comes back as a System.DateTime converted from an OLE Automation date.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.DateTime GetReleaseDate();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        public virtual extern short CmdGetSerialNumber();
        
        /// <summary>
        /// The COM BSTR result is marshaled into a managed string, and the runtime frees the
        /// unmanaged BSTR.
        /// </summary>
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.String GetSerialNumber();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        public virtual extern short CmdGetRTC();
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.DateTime GetRTC();
        
        /// <summary>
        /// Takes a channel number, while GetGasConcentration takes the same parameter but returns
        /// int rather than short. The two are separate dispatch calls.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdGetGasConcentration(short nChannel);
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetGasConcentration(short nChannel);
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdGetProcDates();
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.DateTime GetLastCalDate();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        public virtual extern System.DateTime GetLastLeakTestDate();
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdGetThresholds();
        
        /// <summary>
        /// The three int arguments are sent in this order, which matches DispIds 30 to 32. Since
        /// all three share one type, swapped arguments compile without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        public virtual extern short CmdSetThresholds(int nO2VMin, int nO2VMinNew, int nO2VMax);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetO2VMin();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31)]
        public virtual extern int GetO2VMinNew();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(32)]
        public virtual extern int GetO2VMax();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(33)]
        public virtual extern short CmdGetIdCode();
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetIdCode();
        
        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdSetGasConcentration(short nChannel, int nValue);
        
        /// <summary>
        /// The DateTime is converted to an OLE Automation date. That format has no time zone, so
        /// the value's Kind is not carried across.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(36)]
        public virtual extern short CmdSetRTC(System.DateTime datetime);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdResetRTC();
        
        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdGetData();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(39)]
        public virtual extern int GetRPM();
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetEngineTemp();
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetAuxiliaryTemp();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(42)]
        public virtual extern int GetNO();
        
        /// <summary>
        /// Takes a channel number like the gas concentration calls, but returns short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(43)]
        public virtual extern short GetAuxChannel(short nChannel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(44)]
        public virtual extern int GetCO();
        
        /// <summary>
        /// GetCO and GetCODouble are distinct dispatch members under DispIds 44 and 45, so each
        /// reading is its own call to the COM object.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double GetCODouble();
        
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetCO2();
        
        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double GetCO2Double();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(48)]
        public virtual extern int GetHC();
        
        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetO2();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(50)]
        public virtual extern double GetO2Double();
        
        [DispId(51)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetO2Voltage();
        
        [DispId(52)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetPressAtm();
        
        [DispId(53)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdZero();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(54)]
        public virtual extern short CmdSpanNO();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(55)]
        public virtual extern short CmdLeakTest();
        
        [DispId(56)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdLambdaTest(short nProbeType);
        
        /// <summary>
        /// Three short arguments are passed in the order fHC, fCO, fCO2.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdSpan(short fHC, short fCO, short fCO2);
        
        /// <summary>
        /// nOut and fState are both short and are passed positionally, so the order of the
        /// arguments matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(58)]
        public virtual extern short CmdSetOut(short nOut, short fState);
        
        [DispId(59)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CmdDspSetMode(short nMode);
        
        /// <summary>
        /// Returns a short by dispatch like the rest, with no exception raised for the value it
        /// holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(60)]
        public virtual extern short GetLastNakError();
        
        [DispId(61)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetLastCommError();
        
        /// <summary>
        /// DispId -552 is the standard dispatch ID that ActiveX controls use for their about box.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }
}
