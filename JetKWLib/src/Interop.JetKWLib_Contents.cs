/*
 * Declares the managed side of a dispatch object that reports a hit count and per-item attribute
 * text, along with the event plumbing for its argument-free KWContentsCallback event. The runtime
 * sends subscriptions on _ICJetKWContentsEvents_Event to _ICJetKWContentsEvents_EventProvider.
 * That provider is built from the COM object cast to IConnectionPointContainer. In Init it looks
 * up the connection point by the GUID of _ICJetKWContentsEvents and starts an empty sink list.
 */
#pragma warning disable 1591
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace JetKWLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("31221EC9-7A77-894C-431C-11A131FD470A")]
    [ComEventInterface(typeof(_ICJetKWContentsEvents), typeof(_ICJetKWContentsEvents_EventProvider))]
    [ComVisible(false)]
    public interface _ICJetKWContentsEvents_Event
    {
      [DispId(1)]
      event _ICJetKWContentsEvents_KWContentsCallbackEventHandler KWContentsCallback;
    }
    [ComVisible(false)]
    [Guid("31221EC4-7A77-894C-831C-11A131FD470A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface _ICJetKWContentsEvents
    {
    }
    [ComVisible(false)]
    [Guid("31221EC7-7A77-894C-631C-11A131FD470A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    [DefaultMember("TotalHits")]
    public interface _CJetKWContents
    {
      /// <summary>
      /// DispId 0 together with DefaultMember makes TotalHits the object's default value.
      /// </summary>
      [DispId(0)]
      int TotalHits { get; }
      [DispId(1)]
      string get_Contents(int iItemNo, string bstrAttrName);
      [DispId(2)]
      int OpenQuery(int hit);
      [DispId(3)]
      void CloseQuery();
    }
    [ComVisible(false)]
    public delegate void _ICJetKWContentsEvents_KWContentsCallbackEventHandler();

    internal sealed partial class _ICJetKWContentsEvents_EventProvider : _ICJetKWContentsEvents_Event, IDisposable
    {
      private IConnectionPointContainer m_ConnectionPointContainer;
      private ArrayList m_aEventSinkHelpers;
      private IConnectionPoint m_ConnectionPoint;

      /// <summary>
      /// Sets both m_ConnectionPoint and a fresh, empty m_aEventSinkHelpers in one step, so the two
      /// always start out together.
      /// </summary>
      private void Init()
      {
        IConnectionPoint connectionPoint = null;
        Guid eventsGuid = typeof(_ICJetKWContentsEvents).GUID;
        m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
        m_ConnectionPoint = connectionPoint;
        m_aEventSinkHelpers = new ArrayList();
      }

      public _ICJetKWContentsEvents_EventProvider(object container)
      {
        m_ConnectionPointContainer = (IConnectionPointContainer)container;
      }

      /// <summary>
      /// Cleanup runs before GC.SuppressFinalize, so finalization is skipped only after cleanup has
      /// happened.
      /// </summary>
      public void Dispose()
      {
        Cleanup();
        GC.SuppressFinalize(this);
      }
    }
  }
#pragma warning restore 1591
