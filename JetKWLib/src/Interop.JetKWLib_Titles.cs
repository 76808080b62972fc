/*
 * Declares the managed side of a title collection, created through an interface whose
 * OpenTitlesSearch and CloseTitlesSearch sit on top of the members it takes from I_CJetKWTitles.
 * Its TitleCallback event passes a title string to managed handlers. Subscriptions to that event
 * go through _I_CJetKWTitlesEvents_EventProvider. That provider takes the COM object as an
 * IConnectionPointContainer and, in Init, finds the connection point for the GUID of
 * _I_CJetKWTitlesEvents.
 */
#pragma warning disable 1591
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace JetKWLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComEventInterface(typeof(_I_CJetKWTitlesEvents), typeof(_I_CJetKWTitlesEvents_EventProvider))]
    [Guid("D95E49C7-7FEF-534A-37B0-B0BCA1330746")]
    [ComVisible(false)]
    public interface _I_CJetKWTitlesEvents_Event
    {
      [DispId(1)]
      event _I_CJetKWTitlesEvents_TitleCallbackEventHandler TitleCallback;
    }
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("D95E49C4-7FEF-534A-B700-B0BCA1330746")]
    public interface _I_CJetKWTitlesEvents
    {
    }
    /// <summary>
    /// The title arrives as a BSTR and is marshalled into a managed string before the handler sees
    /// it.
    /// </summary>
    [ComVisible(false)]
    public delegate void _I_CJetKWTitlesEvents_TitleCallbackEventHandler([MarshalAs(UnmanagedType.BStr)] string bstrTitle);
    /// <summary>
    /// The title collection the program creates with `new _CJetKWTitles()`: CoClass makes that create
    /// _CJetKWTitlesClass, and the collection's own members come from I_CJetKWTitles.
    /// </summary>
    [ComImport]
    [CoClass(typeof(_CJetKWTitlesClass))]
    [Guid("D95E49CB-7FEF-534A-87B0-B0BCA1330746")]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface _CJetKWTitles : I_CJetKWTitles, _I_CJetKWTitlesEvents_Event
    {
      [DispId(1)]
      int OpenTitlesSearch(int iItemPos);
      [DispId(2)]
      void CloseTitlesSearch();
    }

    internal sealed partial class _I_CJetKWTitlesEvents_EventProvider : _I_CJetKWTitlesEvents_Event, IDisposable
    {
      private IConnectionPointContainer m_ConnectionPointContainer;
      private ArrayList m_aEventSinkHelpers;
      private IConnectionPoint m_ConnectionPoint;

      private void Init()
      {
        IConnectionPoint connectionPoint = null;
        Guid eventsGuid = typeof(_I_CJetKWTitlesEvents).GUID;
        m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
        m_ConnectionPoint = connectionPoint;
        m_aEventSinkHelpers = new ArrayList();
      }

      /// <summary>
      /// The cast throws InvalidCastException when the object exposes no connection points, so an
      /// unsuitable object fails at construction rather than at the first subscription.
      /// </summary>
      public _I_CJetKWTitlesEvents_EventProvider(object container)
      {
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
