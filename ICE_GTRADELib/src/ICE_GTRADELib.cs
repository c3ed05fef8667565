/*
 * Bridges a COM trading component's events to .NET delegates and declares the component's callable
 * methods. ICE_gTradeClass exposes the component's dispatch methods and eight events. The event
 * provider wraps the host's IConnectionPointContainer. On the first subscription it finds the
 * connection point for _DICE_gTradeEvents. It then creates one sink helper per handler, advises it
 * and keeps the cookie in a shared list. The component calls the helpers, and each helper forwards
 * only to the single delegate it holds. Removing the last handler, or calling Dispose, unadvises
 * and releases the connection point, and the next subscription connects again through Init.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace ICE_GTRADELib
{
  /// <summary>
  /// Receives the component's calls for the whole event interface, but the provider sets only one
  /// delegate per helper. Each raised event reaches every advised helper, yet only the helpers
  /// whose matching delegate is set forward it. The rest return without doing anything.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class _DICE_gTradeEvents_SinkHelper : _DICE_gTradeEvents
  {
    /// <summary>
    /// Set only by add_LoginReady. It stays null in helpers created for the other seven events,
    /// which is what lets remove_LoginReady find the right helper.
    /// </summary>
    public _DICE_gTradeEvents_LoginReadyEventHandler
    m_LoginReadyDelegate;
    public _DICE_gTradeEvents_LoginFailEventHandler
    m_LoginFailDelegate;
    public _DICE_gTradeEvents_ConnectionLostEventHandler
    m_ConnectionLostDelegate;
    public _DICE_gTradeEvents_OrderStatusEventHandler
    m_OrderStatusDelegate;
    public _DICE_gTradeEvents_FillOrderEventHandler
    m_FillOrderDelegate;
    public _DICE_gTradeEvents_StatementUpdateEventHandler
    m_StatementUpdateDelegate;
    public _DICE_gTradeEvents_LogEventHandler
    m_LogDelegate;
    public _DICE_gTradeEvents_QueryUpdateEventHandler
    m_QueryUpdateDelegate;
    /// <summary>
    /// Cookie written by IConnectionPoint.Advise through the out argument. Unadvise needs it to
    /// detach exactly this helper. It is zero until Advise succeeds.
    /// </summary>
    public int
    m_dwCookie;
    /// <summary>
    /// Called by the component and passes the session string through unchanged. With no delegate
    /// set, the call is a no-op, which is the normal case for helpers registered for other events.
    /// </summary>
    public void LoginReady(string strSession)
    {
      if (m_LoginReadyDelegate != null)
      {
        m_LoginReadyDelegate(strSession);
        return;
      }
    }
    
    /// <summary>
    /// Forwards both the session and the error text in their original order. A null delegate makes
    /// the call a no-op.
    /// </summary>
    public void LoginFail(string strSession, string strErrorMsg)
    {
      if (m_LoginFailDelegate != null)
      {
        m_LoginFailDelegate(strSession, strErrorMsg);
        return;
      }
    }
    
    public void ConnectionLost(string strSession)
    {
      if (m_ConnectionLostDelegate != null)
      {
        m_ConnectionLostDelegate(strSession);
        return;
      }
    }
    
    /// <summary>
    /// Passes the component's integer index straight to the handler without checking or translating
    /// it.
    /// </summary>
    public void OrderStatus(int nIndex)
    {
      if (m_OrderStatusDelegate != null)
      {
        m_OrderStatusDelegate(nIndex);
        return;
      }
    }
    
    public void FillOrder(int nIndex)
    {
      if (m_FillOrderDelegate != null)
      {
        m_FillOrderDelegate(nIndex);
        return;
      }
    }
    
    public void StatementUpdate(int nInfoType)
    {
      if (m_StatementUpdateDelegate != null)
      {
        m_StatementUpdateDelegate(nInfoType);
        return;
      }
    }
    
    /// <summary>
    /// The only callback with three arguments. The delegate receives them in the same order the
    /// component sends them.
    /// </summary>
    public void Log(string strSession, int nLogType, string strLog)
    {
      if (m_LogDelegate != null)
      {
        m_LogDelegate(strSession, nLogType, strLog);
        return;
      }
    }
    
    /// <summary>
    /// Forwards the query name as given. Handlers that subscribe more than once get one call per
    /// helper.
    /// </summary>
    public void QueryUpdate(string strQueryName)
    {
      if (m_QueryUpdateDelegate != null)
      {
        m_QueryUpdateDelegate(strQueryName);
        return;
      }
    }
    
    /// <summary>
    /// Internal so that only code in this assembly, in practice the provider's add methods, creates
    /// helpers. All delegates start null and the cookie starts at zero, so a helper does nothing
    /// until a delegate is assigned.
    /// </summary>
    internal _DICE_gTradeEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_LoginReadyDelegate = null;
      m_LoginFailDelegate = null;
      m_ConnectionLostDelegate = null;
      m_OrderStatusDelegate = null;
      m_FillOrderDelegate = null;
      m_StatementUpdateDelegate = null;
      m_LogDelegate = null;
      m_QueryUpdateDelegate = null;
    }
  } 
  /// <summary>
  /// Implements _DICE_gTradeEvents_Event by hand. Its add and remove methods manage one sink helper
  /// per subscription on a lazily acquired connection point. Every add and remove locks this
  /// instance, so list changes and Advise/Unadvise calls do not interleave across threads.
  /// </summary>
  internal sealed class _DICE_gTradeEvents_EventProvider : _DICE_gTradeEvents_Event, IDisposable
  {
    /// <summary>
    /// Set once in the constructor and never cleared. This lets Init look up the connection point
    /// again after a teardown.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
    m_ConnectionPointContainer;
    /// <summary>
    /// Shared by all eight event kinds. It is null before the first add and again after the last
    /// helper is removed or Dispose runs, and it holds exactly the helpers still advised.
    /// </summary>
    private ArrayList
    m_aEventSinkHelpers;
    /// <summary>
    /// Null means not connected. Every add checks it and calls Init, so the first subscription, or
    /// the first one after a teardown, rebuilds both this field and the helper list.
    /// </summary>
    private
    System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    /// <summary>
    /// Replaces the helper list with a new empty one. Both fields are therefore valid together
    /// before any add touches them.
    /// </summary>
    private void Init()
    {
      // The event interface ID must match the component's registered source interface exactly.
      // FindConnectionPoint fails if the host does not offer it.
      System.Guid eventInterfaceId = typeof(_DICE_gTradeEvents).GUID;
      m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out m_ConnectionPoint);
      m_aEventSinkHelpers = new ArrayList();
    }
    
    /// <summary>
    /// Under the lock: connect if needed, create a helper, advise it so the cookie is filled in,
    /// then set the delegate and record the helper. If Advise throws, the helper is never added to
    /// the list. Subscribing the same handler twice creates two helpers, so it runs twice per
    /// event.
    /// </summary>
    public void add_LoginReady(_DICE_gTradeEvents_LoginReadyEventHandler
                               handler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null) Init();
        _DICE_gTradeEvents_SinkHelper helper = new
        _DICE_gTradeEvents_SinkHelper();
        m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
        helper.m_LoginReadyDelegate = handler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    
    /// <summary>
    /// Detaches one subscription whose LoginReady delegate equals the handler, comparing target and
    /// method. A handler that was never added, or a null handler, matches nothing and changes
    /// nothing.
    /// </summary>
    public void remove_LoginReady(_DICE_gTradeEvents_LoginReadyEventHandler
                                  handler)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          // The count is read once. The loop breaks right after its only RemoveAt, so the
          // shortened list is never indexed past its end.
          int size = m_aEventSinkHelpers.Count;
          for (int
               index = 0;
          index < size;
          index++)
          {
            _DICE_gTradeEvents_SinkHelper helper =
              ( _DICE_gTradeEvents_SinkHelper)
              m_aEventSinkHelpers[index];
            if (helper.m_LoginReadyDelegate != null && helper.m_LoginReadyDelegate.Equals(handler))
            {
              // The helper leaves the list before Unadvise. If Unadvise fails, the list no longer
              // holds it.
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // A size of one means this helper was the last one of any event kind. For example,
              // with one LoginReady and one Log handler the count is 2, so removing LoginReady
              // keeps the connection. Removing Log afterwards sees a count of 1 and releases the
              // connection point.
              if (size == 1)
              {
                // Releases the runtime callable wrapper's reference to the connection point. Both
                // fields are then nulled, so the next add starts fresh through Init.
                System.Runtime.InteropServices.Marshal.ReleaseComObject
                (m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same pattern as add_LoginReady, except that the handler goes into m_LoginFailDelegate on a
    /// new helper of its own.
    /// </summary>
    public void add_LoginFail(_DICE_gTradeEvents_LoginFailEventHandler
                              handler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null) Init();
        _DICE_gTradeEvents_SinkHelper helper = new
        _DICE_gTradeEvents_SinkHelper();
        m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
        helper.m_LoginFailDelegate = handler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    
    /// <summary>
    /// Matches on m_LoginFailDelegate only, so a LoginReady helper holding the same delegate object
    /// is never removed by this method.
    /// </summary>
    public void remove_LoginFail(_DICE_gTradeEvents_LoginFailEventHandler handler)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int size = m_aEventSinkHelpers.Count;
          for (int
               index = 0;
          index < size;
          index++)
          {
            _DICE_gTradeEvents_SinkHelper helper =
              ( _DICE_gTradeEvents_SinkHelper)
              m_aEventSinkHelpers[index];
            if (helper.m_LoginFailDelegate != null && helper.m_LoginFailDelegate.Equals(handler))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              if (size == 1)
              {
                // Teardown is shared across event kinds and runs whenever the list held a single
                // helper, whichever event it served.
                System.Runtime.InteropServices.Marshal.ReleaseComObject
                (m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Adds a dedicated helper for ConnectionLost, connecting first if no connection point is held.
    /// </summary>
    public void add_ConnectionLost(_DICE_gTradeEvents_ConnectionLostEventHandler
                                   handler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null) Init();
        _DICE_gTradeEvents_SinkHelper helper = new
        _DICE_gTradeEvents_SinkHelper();
        m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
        helper.m_ConnectionLostDelegate = handler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    
    /// <summary>
    /// Removes at most one matching subscription per call. A handler added twice needs two
    /// removals.
    /// </summary>
    public void remove_ConnectionLost(_DICE_gTradeEvents_ConnectionLostEventHandler
                                      handler)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int size = m_aEventSinkHelpers.Count;
          for (int
               index = 0;
          index < size;
          index++)
          {
            _DICE_gTradeEvents_SinkHelper helper =
              ( _DICE_gTradeEvents_SinkHelper)
              m_aEventSinkHelpers[index];
            if (helper.m_ConnectionLostDelegate != null && helper.m_ConnectionLostDelegate.Equals(handler))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              if (size == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject
                (m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Gives OrderStatus its own helper and cookie, independent of other subscriptions to the same
    /// event.
    /// </summary>
    public void add_OrderStatus(_DICE_gTradeEvents_OrderStatusEventHandler
                                handler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null) Init();
        _DICE_gTradeEvents_SinkHelper helper = new
        _DICE_gTradeEvents_SinkHelper();
        m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
        helper.m_OrderStatusDelegate = handler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    
    /// <summary>
    /// Searches the shared list from the front and stops at the first helper with an equal
    /// OrderStatus delegate.
    /// </summary>
    public void remove_OrderStatus(_DICE_gTradeEvents_OrderStatusEventHandler handler)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int size = m_aEventSinkHelpers.Count;
          for (int
               index = 0;
          index < size;
          index++)
          {
            _DICE_gTradeEvents_SinkHelper helper =
              ( _DICE_gTradeEvents_SinkHelper)
              m_aEventSinkHelpers[index];
            if (helper.m_OrderStatusDelegate != null && helper.m_OrderStatusDelegate.Equals(handler))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              if (size == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject
                (m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Same lazy-connect, advise and record sequence, storing the handler in m_FillOrderDelegate.
    /// </summary>
    public void add_FillOrder(_DICE_gTradeEvents_FillOrderEventHandler handler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null) Init();
        _DICE_gTradeEvents_SinkHelper helper = new
        _DICE_gTradeEvents_SinkHelper();
        m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
        helper.m_FillOrderDelegate = handler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    
    /// <summary>
    /// If no subscription exists yet, m_aEventSinkHelpers is null and the method returns without
    /// touching the connection point.
    /// </summary>
    public void remove_FillOrder(_DICE_gTradeEvents_FillOrderEventHandler
                                 handler)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int size = m_aEventSinkHelpers.Count;
          for (int
               index = 0;
          index < size;
          index++)
          {
            _DICE_gTradeEvents_SinkHelper helper =
              ( _DICE_gTradeEvents_SinkHelper)
              m_aEventSinkHelpers[index];
            if (helper.m_FillOrderDelegate != null && helper.m_FillOrderDelegate.Equals(handler))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              if (size == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject
                (m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Each StatementUpdate subscription costs one Advise on the component.
    /// </summary>
    public void
    add_StatementUpdate(_DICE_gTradeEvents_StatementUpdateEventHandler handler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null) Init();
        _DICE_gTradeEvents_SinkHelper helper = new
        _DICE_gTradeEvents_SinkHelper();
        m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
        helper.m_StatementUpdateDelegate = handler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    
    /// <summary>
    /// Unadvises with the matched helper's own cookie, leaving every other helper attached.
    /// </summary>
    public void
    remove_StatementUpdate(_DICE_gTradeEvents_StatementUpdateEventHandler handler)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int size = m_aEventSinkHelpers.Count;
          for (int
               index = 0;
          index < size;
          index++)
          {
            _DICE_gTradeEvents_SinkHelper helper =
              ( _DICE_gTradeEvents_SinkHelper)
              m_aEventSinkHelpers[index];
            if (helper.m_StatementUpdateDelegate != null && helper.m_StatementUpdateDelegate.Equals(handler))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              if (size == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject
                (m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Log handlers receive the three-argument callback through a dedicated helper.
    /// </summary>
    public void add_Log(_DICE_gTradeEvents_LogEventHandler handler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null) Init();
        _DICE_gTradeEvents_SinkHelper helper = new
        _DICE_gTradeEvents_SinkHelper();
        m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
        helper.m_LogDelegate = handler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    
    /// <summary>
    /// The last-helper check compares the count taken before removal, so a list of one becomes
    /// empty and the connection is released.
    /// </summary>
    public void remove_Log(_DICE_gTradeEvents_LogEventHandler
                           handler)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int size = m_aEventSinkHelpers.Count;
          for (int
               index = 0;
          index < size;
          index++)
          {
            _DICE_gTradeEvents_SinkHelper helper =
              ( _DICE_gTradeEvents_SinkHelper)
              m_aEventSinkHelpers[index];
            if (helper.m_LogDelegate != null && helper.m_LogDelegate.Equals(handler))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              if (size == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject
                (m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Final add method. It follows the same order as the others, Init before Advise, because
    /// Advise needs the connection point that Init obtains.
    /// </summary>
    public void add_QueryUpdate(_DICE_gTradeEvents_QueryUpdateEventHandler handler)
    {
      lock (this)
      {
        if (m_ConnectionPoint == null) Init();
        _DICE_gTradeEvents_SinkHelper helper = new
        _DICE_gTradeEvents_SinkHelper();
        m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
        helper.m_QueryUpdateDelegate = handler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    
    /// <summary>
    /// Removing the last remaining subscription of any kind here also releases the connection point
    /// for all eight events.
    /// </summary>
    public void remove_QueryUpdate(_DICE_gTradeEvents_QueryUpdateEventHandler
                                   handler)
    {
      lock(this)
      {
        if (m_aEventSinkHelpers != null)
        {
          int size = m_aEventSinkHelpers.Count;
          for (int
               index = 0;
          index < size;
          index++)
          {
            _DICE_gTradeEvents_SinkHelper helper =
              ( _DICE_gTradeEvents_SinkHelper)
              m_aEventSinkHelpers[index];
            if (helper.m_QueryUpdateDelegate != null && helper.m_QueryUpdateDelegate.Equals(handler))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              if (size == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject
                (m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Routes += and -= on the event interface to the public add and remove methods. All locking
    /// and bookkeeping therefore stay in those methods.
    /// </summary>
    event _DICE_gTradeEvents_LoginReadyEventHandler _DICE_gTradeEvents_Event.LoginReady
    {
      add { add_LoginReady(value); }
      remove { remove_LoginReady(value); }
    }
    
    event _DICE_gTradeEvents_LoginFailEventHandler _DICE_gTradeEvents_Event.LoginFail
    {
      add { add_LoginFail(value); }
      remove { remove_LoginFail(value); }
    }
    
    event _DICE_gTradeEvents_ConnectionLostEventHandler _DICE_gTradeEvents_Event.ConnectionLost
    {
      add { add_ConnectionLost(value); }
      remove { remove_ConnectionLost(value); }
    }
    
    event _DICE_gTradeEvents_OrderStatusEventHandler _DICE_gTradeEvents_Event.OrderStatus
    {
      add { add_OrderStatus(value); }
      remove { remove_OrderStatus(value); }
    }
    
    event _DICE_gTradeEvents_FillOrderEventHandler _DICE_gTradeEvents_Event.FillOrder
    {
      add { add_FillOrder(value); }
      remove { remove_FillOrder(value); }
    }
    
    event _DICE_gTradeEvents_StatementUpdateEventHandler _DICE_gTradeEvents_Event.StatementUpdate
    {
      add { add_StatementUpdate(value); }
      remove { remove_StatementUpdate(value); }
    }
    
    event _DICE_gTradeEvents_LogEventHandler _DICE_gTradeEvents_Event.Log
    {
      add { add_Log(value); }
      remove { remove_Log(value); }
    }
    
    event _DICE_gTradeEvents_QueryUpdateEventHandler _DICE_gTradeEvents_Event.QueryUpdate
    {
      add { add_QueryUpdate(value); }
      remove { remove_QueryUpdate(value); }
    }
    
    /// <summary>
    /// Only casts the host and does not connect, so constructing a provider has no effect on the
    /// component. A host that does not implement IConnectionPointContainer fails here with an
    /// InvalidCastException.
    /// </summary>
    public _DICE_gTradeEvents_EventProvider(object host)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)
                                   host;
    }
    /// <summary>
    /// Unadvises every helper still attached and releases the connection point, as removing the last
    /// handler does, so the component stops calling them. A later add starts over through Init.
    /// </summary>
    public void Dispose()
    {
      // Takes the same lock as add and remove, so teardown cannot overlap a subscription change.
      lock (this)
      {
        // Nothing is connected before the first add or after the last removal, so Dispose then has
        // nothing to release.
        if (m_ConnectionPoint != null)
        {
          // Unadvise does not modify the list, so enumerating it while detaching each cookie is
          // fine.
          foreach (_DICE_gTradeEvents_SinkHelper helper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject
          (m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      // Dispose only tells the garbage collector not to finalize this instance.
      GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Declares the component class. The Guid identifies the coclass, and ComSourceInterfaces names
  /// _DICE_gTradeEvents, with a double-null-terminated list, as its event interface. The extern
  /// members have no managed bodies, and the runtime dispatches them to the created COM object.
  /// </summary>
  [Guid("D8D11A66-3B99-4FC6-9708-1FCE030436D1")]
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces("ICE_GTRADELib._DICE_gTradeEvents\0\0")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
  public class ICE_gTradeClass : _DICE_gTrade, ICE_gTrade, _DICE_gTradeEvents_Event
  {
    
    /// <summary>
    /// DispIds 1 through 25 must match the component's dispatch identifiers, because a renumbered
    /// id reaches a different component method. With PreserveSig the declared return type is
    /// returned as the component produces it.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern int Login([In][MarshalAs(UnmanagedType.BStr)] string
                                    strProfilePath, [In][MarshalAs(UnmanagedType.BStr)] string strSession);
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern void Logout([In][MarshalAs(UnmanagedType.BStr)] string
                                      strSession);
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern int GetConnectStatus([In][MarshalAs(UnmanagedType.BStr)]
                                               string strSession);
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern int ProcessOrder();
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern int GetOrderCount();
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetOrderString([In] int nIndex, [In] int nField);
    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern double GetOrderValue([In] int nIndex, [In] int nField);
    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern int GetFillOrderCount();
    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetFillOrderString([In] int nIndex, [In] int
        nField);
    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern double GetFillOrderValue([In] int nIndex, [In] int
        nField);
    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern int QueryStatement(int nInfoType);
    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern int GetStatementCount(int nInfoType);
    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetStatementString(int nInfoType, int nIndex,
        int nField);
    [DispId(14)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern double GetStatementValue(int nInfoType, int nIndex, int
        nField);
    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern void ClearOrder();
    [DispId(16)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern void SetOrderInfoString([In] int nField, [In][MarshalAs(UnmanagedType.BStr)]
                                                  string strData);
    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern void SetOrderInfoValue(int nField, double dbData);
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern int JalrelorLogin([In][MarshalAs(UnmanagedType.BStr)]
                                             string strProfilePath, [In][MarshalAs(UnmanagedType.BStr)] string
                                             strSession);
    [DispId(19)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern int JalrelorLoginX([In][MarshalAs(UnmanagedType.BStr)]
                                              string strLoginInfo);
    [DispId(20)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern void SetSecurities(int nSecurityType, [In][MarshalAs(UnmanagedType.BStr)]
                                             string strSecurityName, int nSecurityValue);
    [DispId(21)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern void JalrelorLoginY([In][MarshalAs(UnmanagedType.BStr)] string
                                               strLicenseFile);
    [DispId(22)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern int GeneralQuery([In][MarshalAs(UnmanagedType.BStr)]
                                           string strQueryName, [In][MarshalAs(UnmanagedType.BStr)] string strQueryParam);
    [DispId(23)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern int GetQueryCount([In][MarshalAs(UnmanagedType.BStr)] string strQueryName);
    [DispId(24)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetQueryString([In][MarshalAs(UnmanagedType.BStr)] string strQueryName, [In] int
        nIndex, [In] int nFieldIndex);
    [DispId(25)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern double GetQueryValue([In][MarshalAs(UnmanagedType.BStr)] string strQueryName, [In] int
        nIndex, [In] int nFieldIndex);
    /// <summary>
    /// -552 is the standard dispatch identifier for a control's About box.
    /// </summary>
    [DispId(-552)]
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    public virtual extern void AboutBox();
    /// <summary>
    /// The extern events are provided by the runtime's COM event support for the source interface
    /// named above. Subscribing attaches through connection points rather than a managed delegate
    /// field.
    /// </summary>
    public virtual extern event _DICE_gTradeEvents_LoginReadyEventHandler LoginReady;
    public virtual extern event _DICE_gTradeEvents_LoginFailEventHandler LoginFail;
    public virtual extern event _DICE_gTradeEvents_ConnectionLostEventHandler ConnectionLost;
    public virtual extern event _DICE_gTradeEvents_OrderStatusEventHandler OrderStatus;
    public virtual extern event _DICE_gTradeEvents_FillOrderEventHandler FillOrder;
    public virtual extern event _DICE_gTradeEvents_StatementUpdateEventHandler StatementUpdate;
    public virtual extern event _DICE_gTradeEvents_LogEventHandler Log;
    public virtual extern event _DICE_gTradeEvents_QueryUpdateEventHandler QueryUpdate;
  }
}
