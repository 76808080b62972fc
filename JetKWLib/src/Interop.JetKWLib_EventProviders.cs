#pragma warning disable 1591
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace JetKWLib
{
    // The parts of the event providers that Interop.JetKWLib_*.cs leave out: the event accessors and Cleanup,
    // in the pattern of _IJetKWEntEvents_EventProvider.FindCallback. The runtime uses a provider only for the
    // events of a COM object; the coclasses the program creates are managed classes that raise their own.

    internal sealed partial class _IJetKWEntEvents_EventProvider
    {
      /// <summary>
      /// When the collector finalises the provider, any sinks still connected are unadvised, so the
      /// COM source stops calling handlers that were never removed.
      /// </summary>
      ~_IJetKWEntEvents_EventProvider()
      {
        Cleanup();
      }

      private void Cleanup()
      {
        // Monitor.Enter and Exit on this take the same lock as a lock statement on this, so
        // Cleanup cannot run in the middle of an add or a remove.
        Monitor.Enter(this);
        try
        {
          // Every sink still connected is unadvised, then the connection point is released.
          if (m_ConnectionPoint == null)
          {
            // A null connection point means nothing is connected, and the sink list may then be
            // null as well, so the loop below must be skipped.
            return;
          }
          foreach (_IJetKWEntEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
          {
            // Any exception here ends the loop; the empty catch drops it, and the list is then
            // neither cleared nor the connection point released.
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          }
          m_aEventSinkHelpers.Clear();
          // Releases the runtime wrapper's reference to the connection point; the null that
          // follows marks the provider as disconnected.
          Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
        }
        catch (Exception)
        {
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    internal sealed partial class _ICJetKWContentsEvents_EventProvider
    {
      /// <summary>
      /// Each add makes its own sink, so adding one handler twice connects two sinks and runs it
      /// twice per event; each remove then takes away one of them.
      /// </summary>
      public event _ICJetKWContentsEvents_KWContentsCallbackEventHandler KWContentsCallback
      {
        add
        {
          _ICJetKWContentsEvents_SinkHelper sinkHelper = new _ICJetKWContentsEvents_SinkHelper();
          sinkHelper.m_KWContentsCallbackDelegate = value;
          Advise(sinkHelper);
        }
        remove
        {
          // Sinks match by delegate equality, so removing a handler that was never added finds
          // nothing and changes nothing.
          Unadvise(delegate(_ICJetKWContentsEvents_SinkHelper sinkHelper) { return sinkHelper.m_KWContentsCallbackDelegate != null && sinkHelper.m_KWContentsCallbackDelegate.Equals(value); });
        }
      }

      ~_ICJetKWContentsEvents_EventProvider()
      {
        Cleanup();
      }

      private void Advise(_ICJetKWContentsEvents_SinkHelper sinkHelper)
      {
        lock (this)
        {
          // Init runs on the first add and again after the last sink was removed, because Unadvise
          // clears the connection point then.
          if (m_ConnectionPoint == null)
          {
            Init();
          }
          int cookie = 0;
          // The cookie identifies this sink to the connection point; Unadvise and Cleanup hand it
          // back to disconnect exactly this sink.
          m_ConnectionPoint.Advise(sinkHelper, out cookie);
          sinkHelper.m_dwCookie = cookie;
          m_aEventSinkHelpers.Add(sinkHelper);
        }
      }

      private void Unadvise(Predicate<_ICJetKWContentsEvents_SinkHelper> isHandler)
      {
        lock (this)
        {
          // The list is null after the last sink was removed, so a remove at that point returns
          // without touching the connection point.
          if (m_aEventSinkHelpers == null)
          {
            return;
          }
          // Only the first sink of the handler goes; after the last one the next add starts over with Init.
          foreach (_ICJetKWContentsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
          {
            if (isHandler(sinkHelper))
            {
              // The list changes while it is being enumerated, which works only because the method
              // returns right after and never moves on to the next item.
              m_aEventSinkHelpers.Remove(sinkHelper);
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (m_aEventSinkHelpers.Count == 0)
              {
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                // Both fields become null together, keeping the rule that the list is null only
                // when no connection point is held, which Cleanup's early return depends on.
                m_aEventSinkHelpers = null;
              }
              return;
            }
          }
        }
      }

      private void Cleanup()
      {
        Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
          {
            return;
          }
          foreach (_ICJetKWContentsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
          {
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          }
          // Cleanup leaves an empty list rather than null; a later add still calls Init because
          // the connection point is null.
          m_aEventSinkHelpers.Clear();
          Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
        }
        catch (Exception)
        {
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    internal sealed partial class _ICJetKWFindParameterEvents_EventProvider
    {
      /// <summary>
      /// The three events share one sink type and one connection point; each sink carries only the
      /// delegate of the event it was added for.
      /// </summary>
      public event _ICJetKWFindParameterEvents_FindStartEventHandler FindStart
      {
        add
        {
          _ICJetKWFindParameterEvents_SinkHelper sinkHelper = new _ICJetKWFindParameterEvents_SinkHelper();
          sinkHelper.m_FindStartDelegate = value;
          Advise(sinkHelper);
        }
        remove
        {
          // The null check skips sinks made for FindStop or CheckCancel, whose FindStart field is
          // null and could not have Equals called on it.
          Unadvise(delegate(_ICJetKWFindParameterEvents_SinkHelper sinkHelper) { return sinkHelper.m_FindStartDelegate != null && sinkHelper.m_FindStartDelegate.Equals(value); });
        }
      }

      public event _ICJetKWFindParameterEvents_FindStopEventHandler FindStop
      {
        add
        {
          _ICJetKWFindParameterEvents_SinkHelper sinkHelper = new _ICJetKWFindParameterEvents_SinkHelper();
          sinkHelper.m_FindStopDelegate = value;
          Advise(sinkHelper);
        }
        remove
        {
          Unadvise(delegate(_ICJetKWFindParameterEvents_SinkHelper sinkHelper) { return sinkHelper.m_FindStopDelegate != null && sinkHelper.m_FindStopDelegate.Equals(value); });
        }
      }

      public event _ICJetKWFindParameterEvents_CheckCancelEventHandler CheckCancel
      {
        add
        {
          _ICJetKWFindParameterEvents_SinkHelper sinkHelper = new _ICJetKWFindParameterEvents_SinkHelper();
          sinkHelper.m_CheckCancelDelegate = value;
          Advise(sinkHelper);
        }
        remove
        {
          Unadvise(delegate(_ICJetKWFindParameterEvents_SinkHelper sinkHelper) { return sinkHelper.m_CheckCancelDelegate != null && sinkHelper.m_CheckCancelDelegate.Equals(value); });
        }
      }

      ~_ICJetKWFindParameterEvents_EventProvider()
      {
        Cleanup();
      }

      private void Advise(_ICJetKWFindParameterEvents_SinkHelper sinkHelper)
      {
        lock (this)
        {
          if (m_ConnectionPoint == null)
          {
            Init();
          }
          int cookie = 0;
          m_ConnectionPoint.Advise(sinkHelper, out cookie);
          sinkHelper.m_dwCookie = cookie;
          m_aEventSinkHelpers.Add(sinkHelper);
        }
      }

      private void Unadvise(Predicate<_ICJetKWFindParameterEvents_SinkHelper> isHandler)
      {
        lock (this)
        {
          if (m_aEventSinkHelpers == null)
          {
            return;
          }
          // Only the first sink of the handler goes; after the last one the next add starts over with Init.
          foreach (_ICJetKWFindParameterEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
          {
            if (isHandler(sinkHelper))
            {
              m_aEventSinkHelpers.Remove(sinkHelper);
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (m_aEventSinkHelpers.Count == 0)
              {
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              return;
            }
          }
        }
      }

      private void Cleanup()
      {
        Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
          {
            return;
          }
          foreach (_ICJetKWFindParameterEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
          {
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          }
          m_aEventSinkHelpers.Clear();
          Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
        }
        catch (Exception)
        {
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    internal sealed partial class _I_CJetKWTitlesEvents_EventProvider
    {
      public event _I_CJetKWTitlesEvents_TitleCallbackEventHandler TitleCallback
      {
        add
        {
          _I_CJetKWTitlesEvents_SinkHelper sinkHelper = new _I_CJetKWTitlesEvents_SinkHelper();
          sinkHelper.m_TitleCallbackDelegate = value;
          Advise(sinkHelper);
        }
        remove
        {
          Unadvise(delegate(_I_CJetKWTitlesEvents_SinkHelper sinkHelper) { return sinkHelper.m_TitleCallbackDelegate != null && sinkHelper.m_TitleCallbackDelegate.Equals(value); });
        }
      }

      ~_I_CJetKWTitlesEvents_EventProvider()
      {
        Cleanup();
      }

      private void Advise(_I_CJetKWTitlesEvents_SinkHelper sinkHelper)
      {
        lock (this)
        {
          if (m_ConnectionPoint == null)
          {
            Init();
          }
          int cookie = 0;
          m_ConnectionPoint.Advise(sinkHelper, out cookie);
          sinkHelper.m_dwCookie = cookie;
          m_aEventSinkHelpers.Add(sinkHelper);
        }
      }

      private void Unadvise(Predicate<_I_CJetKWTitlesEvents_SinkHelper> isHandler)
      {
        lock (this)
        {
          if (m_aEventSinkHelpers == null)
          {
            return;
          }
          // Only the first sink of the handler goes; after the last one the next add starts over with Init.
          foreach (_I_CJetKWTitlesEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
          {
            if (isHandler(sinkHelper))
            {
              m_aEventSinkHelpers.Remove(sinkHelper);
              // The sink is already out of the list here; if Unadvise throws, the exception leaves
              // the lock and reaches the caller of the remove accessor.
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (m_aEventSinkHelpers.Count == 0)
              {
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              return;
            }
          }
        }
      }

      private void Cleanup()
      {
        Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
          {
            return;
          }
          foreach (_I_CJetKWTitlesEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
          {
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          }
          m_aEventSinkHelpers.Clear();
          Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
        }
        catch (Exception)
        {
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }
}
#pragma warning restore 1591
