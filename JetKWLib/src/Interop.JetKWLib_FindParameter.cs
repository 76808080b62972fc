#pragma warning disable 1591
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace JetKWLib
{
    /// <summary>
    /// Every DispId must stay as it is, because the runtime matches these events to the source
    /// interface by number.
    /// </summary>
    [ComEventInterface(typeof(_ICJetKWFindParameterEvents), typeof(_ICJetKWFindParameterEvents_EventProvider))]
    [CoClass(typeof(CJetKWFindParameterClass))]
    [Guid("A7CB8396-447C-E24F-18F8-F1C971C76D65")]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface _ICJetKWFindParameterEvents_Event
    {
      [DispId(1)]
      event _ICJetKWFindParameterEvents_FindStartEventHandler FindStart;

      [DispId(2)]
      event _ICJetKWFindParameterEvents_FindStopEventHandler FindStop;

      [DispId(3)]
      event _ICJetKWFindParameterEvents_CheckCancelEventHandler CheckCancel;
    }
#if JETKWLIB_OLD_INTEROP
    // CJetKWFindParameter.cs declares this type in the shape the viewer uses; this older copy stays out of the
    // build.
    /// <summary>
    /// CoClass lets `new CJetKWFindParameter()` create the coclass. Its members come from the
    /// property and event interfaces it joins.
    /// </summary>
    [Guid("A7CB83A1-447C-E24F-94F8-F1C971C76D65")]
    [ComVisible(false)]
    [CoClass(typeof(CJetKWFindParameterClass))]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface CJetKWFindParameter : _CJetKWFindParameter, _ICJetKWFindParameterEvents_Event
    {
    }
#endif
    [ComVisible(false)]
    public delegate void _ICJetKWFindParameterEvents_FindStartEventHandler();
    [ComVisible(false)]
    public delegate void _ICJetKWFindParameterEvents_FindStopEventHandler();
    [ComVisible(false)]
    [Guid("A7CB8397-447C-E24F-F8F8-F1C971C76D65")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface _ICJetKWFindParameterEvents
    {
    }
    /// <summary>
    /// pstop travels in and out as VARIANT_BOOL, so true crosses as -1 and false as 0. Whatever the
    /// handler assigns is returned to the native caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICJetKWFindParameterEvents_CheckCancelEventHandler([In] [Out] [MarshalAs(UnmanagedType.VariantBool)] ref bool pstop);
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    [Guid("A7CB8391-447C-E24F-D4F8-F1C971C76D65")]
    [DefaultMember("RangeFrom")]
    public interface _CJetKWFindParameter
    {
      /// <summary>
      /// DispId 0 and DefaultMember make RangeFrom the default value. LCIDConversion(0) makes the
      /// runtime pass the thread's locale id as the first native argument of every accessor here.
      /// </summary>
      [DispId(0)]
      int RangeFrom { [LCIDConversion(0)] get; [LCIDConversion(0)] set; }
      [DispId(1)]
      int RangeTo { [LCIDConversion(0)] get; [LCIDConversion(0)] set; }
      [DispId(2)]
      bool FindingIgnoreCase { [LCIDConversion(0)] get; [LCIDConversion(0)] set; }
      [DispId(3)]
      bool FindingPage { [LCIDConversion(0)] get; [LCIDConversion(0)] set; }
      [DispId(4)]
      bool FindingNode { [LCIDConversion(0)] get; [LCIDConversion(0)] set; }
      [DispId(5)]
      EFindType FindType { [LCIDConversion(0)] get; [LCIDConversion(0)] set; }
      [DispId(6)]
      bool LimitHit { [LCIDConversion(0)] get; [LCIDConversion(0)] set; }
    }

    internal sealed partial class _ICJetKWFindParameterEvents_EventProvider : _ICJetKWFindParameterEvents_Event, IDisposable
    {
      private IConnectionPointContainer m_ConnectionPointContainer;
      private ArrayList m_aEventSinkHelpers;
      private IConnectionPoint m_ConnectionPoint;

      private void Init()
      {
        IConnectionPoint connectionPoint = null;
        Guid eventsGuid = typeof(_ICJetKWFindParameterEvents).GUID;
        m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
        m_ConnectionPoint = connectionPoint;
        m_aEventSinkHelpers = new ArrayList();
      }

      public _ICJetKWFindParameterEvents_EventProvider(object container)
      {
        // The cast fails here with InvalidCastException if the object has no connection points.
        m_ConnectionPointContainer = (IConnectionPointContainer)container;
      }

      public void Dispose()
      {
        Cleanup();
        GC.SuppressFinalize(this);
      }
    }
  }
#pragma warning restore 1591
