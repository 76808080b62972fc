#pragma warning disable 1591
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace JetKWLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("2B86452B-5A30-D249-37BD-1A6DC8527119")]
    [ComEventInterface(typeof(_IJetKWEntEvents), typeof(_IJetKWEntEvents_EventProvider))]
    [ComVisible(false)]
    public interface _IJetKWEntEvents_Event
    {
      [DispId(1)]
      event _IJetKWEntEvents_FindCallbackEventHandler FindCallback;
    }
#if JETKWLIB_OLD_INTEROP
    // _IJetKWEntEvents.cs and _IJetKWEntEvents_FindCallbackEventHandler.cs declare these two in the shape the
    // viewer uses (FindCallback with five arguments); the older copies stay out of the build.
    [ComVisible(false)]
    [Guid("2B86452A-5A30-D249-87BD-1A6DC8527119")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface _IJetKWEntEvents
    {
    }
    [ComVisible(false)]
    public delegate void _IJetKWEntEvents_FindCallbackEventHandler();
#endif
    [ComVisible(false)]
    [Guid("2B864525-5A30-D249-B7BD-1A6DC8527119")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface _CJetKWEntry
    {
      [DispId(5)]
      int OpenEntriesFile();
      [DispId(7)]
      int CloseEntriesFile();
      [DispId(2)]
      int CheckFileInfo(string pszCheckFH, ref short psINodeLen, [Optional] IntPtr pszBegin, [Optional] IntPtr pszEnd);
      [DispId(3)]
      int GetFirstEntryAddr(ref short psHit, ref ulong pullAddr, [Optional] ref int pblPageNo, [Optional] ref int pblNodeNo);
      [DispId(4)]
      int CallbackFromEntry(int hHitNo, ulong ullAddr, [Optional] int blPageNo, [Optional] int blNodeNo);
      /// <summary>
      /// The out string is marshalled as an ANSI char pointer, so its text is converted using the
      /// system code page.
      /// </summary>
      [DispId(6)]
      int GetStringFromAddr(int hHitNo, ulong ullAddr, [Out] [MarshalAs(UnmanagedType.LPStr)] out string bstrContnet);
      [DispId(1)]
      int GetPIC();
    }

    internal sealed partial class _IJetKWEntEvents_EventProvider : _IJetKWEntEvents_Event, IDisposable
    {
      private IConnectionPointContainer m_ConnectionPointContainer;
      private ArrayList m_aEventSinkHelpers;
      private IConnectionPoint m_ConnectionPoint;

      private void Init()
      {
        IConnectionPoint connectionPoint = null;
        Guid eventsGuid = new Guid(new byte[] { 43, 134, 69, 42, 90, 48, 210, 73, 135, 189, 26, 109, 200, 82, 113, 26 });
        m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
        m_ConnectionPoint = connectionPoint;
        m_aEventSinkHelpers = new ArrayList();
      }

      public event _IJetKWEntEvents_FindCallbackEventHandler FindCallback
      {
        add
        {
          // Locking on the provider serializes add and remove, so the sink list and the connection
          // point always change together.
          lock (this)
          {
            // The connection point is looked up lazily here, and again after the last handler has
            // been removed.
            if (m_ConnectionPoint == null)
            {
              Init();
            }
            _IJetKWEntEvents_SinkHelper sinkHelper = new _IJetKWEntEvents_SinkHelper();
            int cookie = 0;
            // Each handler gets its own sink and Advise cookie, because Unadvise needs that
            // cookie.
            m_ConnectionPoint.Advise(sinkHelper, out cookie);
            sinkHelper.m_dwCookie = cookie;
            sinkHelper.m_FindCallbackDelegate = value;
            m_aEventSinkHelpers.Add(sinkHelper);
          }
        }
        remove
        {
          lock (this)
          {
            // Nothing was ever subscribed, or every handler has already been removed.
            if (m_aEventSinkHelpers == null)
            {
              return;
            }
            int count = m_aEventSinkHelpers.Count;
            // Only the first sink whose delegate equals the handler is removed, so a handler added
            // twice needs two removes. An unknown handler is ignored.
            for (int index = 0; index < count; index++)
            {
              _IJetKWEntEvents_SinkHelper sinkHelper = (_IJetKWEntEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (sinkHelper.m_FindCallbackDelegate != null && sinkHelper.m_FindCallbackDelegate.Equals(value))
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // count was read before RemoveAt, so this holds when the last sink goes. The next
                // add then starts over through Init.
                if (count <= 1)
                {
                  Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
            }
          }
        }
      }

      public _IJetKWEntEvents_EventProvider(object container)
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
