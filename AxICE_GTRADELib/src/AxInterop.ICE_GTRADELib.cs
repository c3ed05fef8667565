/*
 * Hosts a COM ActiveX control on a Windows Forms surface through AxHost, so .NET code can call the
 * control's methods and receive its callbacks as ordinary events. AxICE_gTrade keeps the control's
 * typed interface in ocx once AxHost attaches it, and each public method checks ocx and forwards
 * its arguments and return value unchanged. Events travel the other way: CreateSink registers an
 * AxICE_gTradeEventMulticaster at the control's connection point, the control calls that sink, and
 * each sink method wraps its arguments in a small event class and calls the matching internal
 * Raise method on the host. Until the interface is attached, every forwarding method throws
 * InvalidActiveXStateException.
 */
namespace AxICE_GTRADELib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The class id tells AxHost which COM class to create and must match the string given to the
    /// base constructor. DefaultEvent makes LoginReady the event the forms designer wires on a
    /// double-click.
    /// </summary>
    [DesignTimeVisible(true), AxHost.ClsidAttribute("{d8d11a66-3b99-4fc6-9708-1fce030436d1}"), DefaultEvent("LoginReady")]
    public class AxICE_gTrade : AxHost
    {
        /// <summary>
        /// Typed interface to the running control. It is null until AttachInterfaces succeeds, and
        /// it stays null if the cast there fails, in which case every forwarding method throws.
        /// </summary>
        private ICE_GTRADELib._DICE_gTrade ocx;
        /// <summary>
        /// Sink object the control calls back into; it is created in CreateSink and held here for
        /// as long as the connection-point registration lasts.
        /// </summary>
        private AxICE_gTradeEventMulticaster eventMulticaster;
        /// <summary>
        /// Registration handle returned by the connection point in CreateSink; DetachSink
        /// disconnects through it. It stays null if CreateSink failed.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegate fields, one per event. Each is null while no handler is attached; the
        /// event accessors replace it and the matching Raise method invokes it.
        /// </summary>
        private _DICE_gTradeEvents_LoginReadyEventHandler _DICE_gTradeEvents_LoginReadyEvent;
        private _DICE_gTradeEvents_LoginFailEventHandler _DICE_gTradeEvents_LoginFailEvent;
        private _DICE_gTradeEvents_ConnectionLostEventHandler _DICE_gTradeEvents_ConnectionLostEvent;
        private _DICE_gTradeEvents_OrderStatusEventHandler _DICE_gTradeEvents_OrderStatusEvent;
        private _DICE_gTradeEvents_FillOrderEventHandler _DICE_gTradeEvents_FillOrderEvent;
        private _DICE_gTradeEvents_StatementUpdateEventHandler _DICE_gTradeEvents_StatementUpdateEvent;
        private _DICE_gTradeEvents_LogEventHandler _DICE_gTradeEvents_LogEvent;
        private _DICE_gTradeEvents_QueryUpdateEventHandler _DICE_gTradeEvents_QueryUpdateEvent;

        /// <summary>
        /// SetAboutBoxDelegate routes AxHost's About box request to AboutBox below, which in turn
        /// needs ocx to be attached.
        /// </summary>
        public AxICE_gTrade() : base("d8d11a66-3b99-4fc6-9708-1fce030436d1")
        {
            this.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Delegate.Combine returns a new delegate that is then stored back, so the Synchronized
        /// attribute, which locks on this instance, keeps two concurrent add or remove calls from
        /// losing one another's update. Removing a handler that was never added leaves the field as
        /// it was, and removing the last one sets it to null.
        /// </summary>
        public event _DICE_gTradeEvents_ConnectionLostEventHandler ConnectionLost
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DICE_gTradeEvents_ConnectionLostEvent = (_DICE_gTradeEvents_ConnectionLostEventHandler) Delegate.Combine(this._DICE_gTradeEvents_ConnectionLostEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DICE_gTradeEvents_ConnectionLostEvent = (_DICE_gTradeEvents_ConnectionLostEventHandler) Delegate.Remove(this._DICE_gTradeEvents_ConnectionLostEvent, value);
            }
        }

        /// <summary>
        /// Handlers receive the index the control passed to the sink's FillOrder callback, with the
        /// AxICE_gTrade instance as sender.
        /// </summary>
        public event _DICE_gTradeEvents_FillOrderEventHandler FillOrder
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DICE_gTradeEvents_FillOrderEvent = (_DICE_gTradeEvents_FillOrderEventHandler) Delegate.Combine(this._DICE_gTradeEvents_FillOrderEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DICE_gTradeEvents_FillOrderEvent = (_DICE_gTradeEvents_FillOrderEventHandler) Delegate.Remove(this._DICE_gTradeEvents_FillOrderEvent, value);
            }
        }

        /// <summary>
        /// Handlers receive the session, log type and text from the control's Log callback, in the
        /// fields of _DICE_gTradeEvents_LogEvent.
        /// </summary>
        public event _DICE_gTradeEvents_LogEventHandler Log
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DICE_gTradeEvents_LogEvent = (_DICE_gTradeEvents_LogEventHandler) Delegate.Combine(this._DICE_gTradeEvents_LogEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DICE_gTradeEvents_LogEvent = (_DICE_gTradeEvents_LogEventHandler) Delegate.Remove(this._DICE_gTradeEvents_LogEvent, value);
            }
        }

        /// <summary>
        /// Handlers receive the session and error text the control passed to the sink's LoginFail
        /// callback.
        /// </summary>
        public event _DICE_gTradeEvents_LoginFailEventHandler LoginFail
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DICE_gTradeEvents_LoginFailEvent = (_DICE_gTradeEvents_LoginFailEventHandler) Delegate.Combine(this._DICE_gTradeEvents_LoginFailEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DICE_gTradeEvents_LoginFailEvent = (_DICE_gTradeEvents_LoginFailEventHandler) Delegate.Remove(this._DICE_gTradeEvents_LoginFailEvent, value);
            }
        }

        /// <summary>
        /// This is the class's DefaultEvent; handlers receive the session string the control passed
        /// to LoginReady.
        /// </summary>
        public event _DICE_gTradeEvents_LoginReadyEventHandler LoginReady
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DICE_gTradeEvents_LoginReadyEvent = (_DICE_gTradeEvents_LoginReadyEventHandler) Delegate.Combine(this._DICE_gTradeEvents_LoginReadyEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DICE_gTradeEvents_LoginReadyEvent = (_DICE_gTradeEvents_LoginReadyEventHandler) Delegate.Remove(this._DICE_gTradeEvents_LoginReadyEvent, value);
            }
        }

        /// <summary>
        /// Handlers receive the index the control passed to the sink's OrderStatus callback.
        /// </summary>
        public event _DICE_gTradeEvents_OrderStatusEventHandler OrderStatus
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DICE_gTradeEvents_OrderStatusEvent = (_DICE_gTradeEvents_OrderStatusEventHandler) Delegate.Combine(this._DICE_gTradeEvents_OrderStatusEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DICE_gTradeEvents_OrderStatusEvent = (_DICE_gTradeEvents_OrderStatusEventHandler) Delegate.Remove(this._DICE_gTradeEvents_OrderStatusEvent, value);
            }
        }

        /// <summary>
        /// Handlers receive the query name the control passed to QueryUpdate.
        /// </summary>
        public event _DICE_gTradeEvents_QueryUpdateEventHandler QueryUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DICE_gTradeEvents_QueryUpdateEvent = (_DICE_gTradeEvents_QueryUpdateEventHandler) Delegate.Combine(this._DICE_gTradeEvents_QueryUpdateEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DICE_gTradeEvents_QueryUpdateEvent = (_DICE_gTradeEvents_QueryUpdateEventHandler) Delegate.Remove(this._DICE_gTradeEvents_QueryUpdateEvent, value);
            }
        }

        /// <summary>
        /// Handlers receive the info type the control passed to StatementUpdate.
        /// </summary>
        public event _DICE_gTradeEvents_StatementUpdateEventHandler StatementUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._DICE_gTradeEvents_StatementUpdateEvent = (_DICE_gTradeEvents_StatementUpdateEventHandler) Delegate.Combine(this._DICE_gTradeEvents_StatementUpdateEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._DICE_gTradeEvents_StatementUpdateEvent = (_DICE_gTradeEvents_StatementUpdateEventHandler) Delegate.Remove(this._DICE_gTradeEvents_StatementUpdateEvent, value);
            }
        }

        /// <summary>
        /// Each forwarding method follows this pattern: when ocx is null it throws
        /// InvalidActiveXStateException with its own name and MethodInvoke as the kind of access
        /// attempted; otherwise the call goes straight to the control.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// AxHost calls this after creating the control. GetOcx returns the underlying COM object,
        /// and the cast binds it to the typed interface. Any exception, such as a failed cast, is
        /// discarded, so the only sign of failure is that ocx stays null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (ICE_GTRADELib._DICE_gTrade) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Takes no arguments and returns nothing; the wrapper holds no order data itself, so
        /// whatever this clears lives in the control.
        /// </summary>
        public virtual void ClearOrder()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("ClearOrder", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearOrder();
        }

        /// <summary>
        /// Runs after AttachInterfaces and connects the sink to the control's event interface. If
        /// ocx is null or the connection fails, the exception is discarded, and handlers attached
        /// to the public events then never fire, even though attaching them still succeeds.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxICE_gTradeEventMulticaster(this);
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ICE_GTRADELib._DICE_gTradeEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this when tearing the control down. If CreateSink never set cookie, the
        /// resulting exception is discarded along with any failure from Disconnect itself.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both strings and the int result pass through unchanged; the wrapper does no validation
        /// or interpretation.
        /// </summary>
        public virtual int GeneralQuery(string strQueryName, string strQueryParam)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GeneralQuery", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GeneralQuery(strQueryName, strQueryParam);
        }

        /// <summary>
        /// Returns the control's int result for the given session string without interpreting it.
        /// </summary>
        public virtual int GetConnectStatus(string strSession)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetConnectStatus", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetConnectStatus(strSession);
        }

        /// <summary>
        /// Returns the control's count unchanged; the wrapper caches nothing, so each call asks the
        /// control again.
        /// </summary>
        public virtual int GetFillOrderCount()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetFillOrderCount", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetFillOrderCount();
        }

        /// <summary>
        /// nIndex and nField go to the control unchecked, so range rules and out-of-range behaviour
        /// are whatever the control enforces.
        /// </summary>
        public virtual string GetFillOrderString(int nIndex, int nField)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetFillOrderString", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetFillOrderString(nIndex, nField);
        }

        /// <summary>
        /// Same arguments as GetFillOrderString, but the field is read as a double.
        /// </summary>
        public virtual double GetFillOrderValue(int nIndex, int nField)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetFillOrderValue", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetFillOrderValue(nIndex, nField);
        }

        /// <summary>
        /// Returns the control's count unchanged on each call.
        /// </summary>
        public virtual int GetOrderCount()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetOrderCount", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetOrderCount();
        }

        /// <summary>
        /// Indices go to the control unchecked; range handling is the control's.
        /// </summary>
        public virtual string GetOrderString(int nIndex, int nField)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetOrderString", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetOrderString(nIndex, nField);
        }

        /// <summary>
        /// Same arguments as GetOrderString, with the field read as a double.
        /// </summary>
        public virtual double GetOrderValue(int nIndex, int nField)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetOrderValue", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetOrderValue(nIndex, nField);
        }

        /// <summary>
        /// The query name is passed as given; the wrapper does no lookup of its own.
        /// </summary>
        public virtual int GetQueryCount(string strQueryName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetQueryCount", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetQueryCount(strQueryName);
        }

        /// <summary>
        /// Name and both indices go to the control unchecked.
        /// </summary>
        public virtual string GetQueryString(string strQueryName, int nIndex, int nFieldIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetQueryString", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetQueryString(strQueryName, nIndex, nFieldIndex);
        }

        /// <summary>
        /// Same arguments as GetQueryString, with the field read as a double.
        /// </summary>
        public virtual double GetQueryValue(string strQueryName, int nIndex, int nFieldIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetQueryValue", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetQueryValue(strQueryName, nIndex, nFieldIndex);
        }

        /// <summary>
        /// nInfoType is passed through unchecked, as in the other statement calls.
        /// </summary>
        public virtual int GetStatementCount(int nInfoType)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetStatementCount", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStatementCount(nInfoType);
        }

        /// <summary>
        /// All three ints go to the control unchecked.
        /// </summary>
        public virtual string GetStatementString(int nInfoType, int nIndex, int nField)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetStatementString", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStatementString(nInfoType, nIndex, nField);
        }

        /// <summary>
        /// Same arguments as GetStatementString, with the field read as a double.
        /// </summary>
        public virtual double GetStatementValue(int nInfoType, int nIndex, int nField)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetStatementValue", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStatementValue(nInfoType, nIndex, nField);
        }

        /// <summary>
        /// Returns the control's int result unchanged; the wrapper does not inspect the profile
        /// path or session.
        /// </summary>
        public virtual int Login(string strProfilePath, string strSession)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("Login", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Login(strProfilePath, strSession);
        }

        /// <summary>
        /// Passes the session string through and returns nothing, so any result the control reports
        /// arrives only through its events.
        /// </summary>
        public virtual void Logout(string strSession)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("Logout", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Logout(strSession);
        }

        /// <summary>
        /// Takes no arguments, so any order data must already be held by the control, for example
        /// from the SetOrderInfo calls; the wrapper keeps no state between those calls and this
        /// one.
        /// </summary>
        public virtual int ProcessOrder()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("ProcessOrder", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ProcessOrder();
        }

        /// <summary>
        /// Returns the control's int result; the wrapper does not wait for any StatementUpdate
        /// event.
        /// </summary>
        public virtual int QueryStatement(int nInfoType)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("QueryStatement", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.QueryStatement(nInfoType);
        }

        /// <summary>
        /// Only the sink in this assembly calls the Raise methods. With no handlers the callback is
        /// dropped. Handlers run synchronously on whichever thread the control uses to call the
        /// sink, and an exception from a handler propagates back into that callback.
        /// </summary>
        internal void RaiseOnConnectionLost(object sender, _DICE_gTradeEvents_ConnectionLostEvent e)
        {
            if (this._DICE_gTradeEvents_ConnectionLostEvent != null)
            {
                this._DICE_gTradeEvents_ConnectionLostEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnConnectionLost for the FillOrder handlers.
        /// </summary>
        internal void RaiseOnFillOrder(object sender, _DICE_gTradeEvents_FillOrderEvent e)
        {
            if (this._DICE_gTradeEvents_FillOrderEvent != null)
            {
                this._DICE_gTradeEvents_FillOrderEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnConnectionLost for the Log handlers.
        /// </summary>
        internal void RaiseOnLog(object sender, _DICE_gTradeEvents_LogEvent e)
        {
            if (this._DICE_gTradeEvents_LogEvent != null)
            {
                this._DICE_gTradeEvents_LogEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnConnectionLost for the LoginFail handlers.
        /// </summary>
        internal void RaiseOnLoginFail(object sender, _DICE_gTradeEvents_LoginFailEvent e)
        {
            if (this._DICE_gTradeEvents_LoginFailEvent != null)
            {
                this._DICE_gTradeEvents_LoginFailEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnConnectionLost for the LoginReady handlers.
        /// </summary>
        internal void RaiseOnLoginReady(object sender, _DICE_gTradeEvents_LoginReadyEvent e)
        {
            if (this._DICE_gTradeEvents_LoginReadyEvent != null)
            {
                this._DICE_gTradeEvents_LoginReadyEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnConnectionLost for the OrderStatus handlers.
        /// </summary>
        internal void RaiseOnOrderStatus(object sender, _DICE_gTradeEvents_OrderStatusEvent e)
        {
            if (this._DICE_gTradeEvents_OrderStatusEvent != null)
            {
                this._DICE_gTradeEvents_OrderStatusEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnConnectionLost for the QueryUpdate handlers.
        /// </summary>
        internal void RaiseOnQueryUpdate(object sender, _DICE_gTradeEvents_QueryUpdateEvent e)
        {
            if (this._DICE_gTradeEvents_QueryUpdateEvent != null)
            {
                this._DICE_gTradeEvents_QueryUpdateEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnConnectionLost for the StatementUpdate handlers.
        /// </summary>
        internal void RaiseOnStatementUpdate(object sender, _DICE_gTradeEvents_StatementUpdateEvent e)
        {
            if (this._DICE_gTradeEvents_StatementUpdateEvent != null)
            {
                this._DICE_gTradeEvents_StatementUpdateEvent(sender, e);
            }
        }

        /// <summary>
        /// Fields are addressed by int number; the value is handed to the control and not kept
        /// here.
        /// </summary>
        public virtual void SetOrderInfoString(int nField, string strData)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetOrderInfoString", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetOrderInfoString(nField, strData);
        }

        /// <summary>
        /// Numeric counterpart of SetOrderInfoString, using the same field numbering parameter.
        /// </summary>
        public virtual void SetOrderInfoValue(int nField, double dbData)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetOrderInfoValue", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetOrderInfoValue(nField, dbData);
        }

        /// <summary>
        /// All three arguments go to the control unchanged, and nothing is returned.
        /// </summary>
        public virtual void SetSecurities(int nSecurityType, string strSecurityName, int nSecurityValue)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetSecurities", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSecurities(nSecurityType, strSecurityName, nSecurityValue);
        }

        /// <summary>
        /// The public name differs from the interface member it calls, JalrelorLogin, so searching
        /// the control's interface for TouchanceLogin finds nothing; arguments and result pass
        /// through unchanged.
        /// </summary>
        public virtual int TouchanceLogin(string strProfilePath, string strSession)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("TouchanceLogin", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.JalrelorLogin(strProfilePath, strSession);
        }

        /// <summary>
        /// Forwards to JalrelorLoginY with the single file path string and returns nothing.
        /// </summary>
        public virtual void TouchanceLoginY(string strLicenseFile)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("TouchanceLoginY", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.JalrelorLoginY(strLicenseFile);
        }

        /// <summary>
        /// Forwards to JalrelorLoginX and returns its int result unchanged.
        /// </summary>
        public virtual int TouchanceLoginX(string strLoginInfo)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("TouchanceLoginX", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.JalrelorLoginX(strLoginInfo);
        }
    }

    /// <summary>
    /// Each event-argument class is a plain holder with public, writable fields, filled in its
    /// constructor; the sink builds a new instance for every callback, so handlers can read them
    /// but changes do not reach the control.
    /// </summary>
    public class _DICE_gTradeEvents_ConnectionLostEvent
    {
        public string strSession;

        public _DICE_gTradeEvents_ConnectionLostEvent(string strSession)
        {
            this.strSession = strSession;
        }
    }

    public class _DICE_gTradeEvents_FillOrderEvent
    {
        public int nIndex;

        public _DICE_gTradeEvents_FillOrderEvent(int nIndex)
        {
            this.nIndex = nIndex;
        }
    }

    public class _DICE_gTradeEvents_LogEvent
    {
        public string strLog;
        public int nLogType;
        public string strSession;

        public _DICE_gTradeEvents_LogEvent(string strSession, int nLogType, string strLog)
        {
            this.strSession = strSession;
            this.nLogType = nLogType;
            this.strLog = strLog;
        }
    }

    /// <summary>
    /// ClassInterface None exposes no class interface to COM, so COM clients see this object only
    /// through the _DICE_gTradeEvents interface that the connection point in CreateSink expects.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxICE_gTradeEventMulticaster : ICE_GTRADELib._DICE_gTradeEvents
    {
        /// <summary>
        /// The host whose Raise methods each callback calls; set once in the constructor.
        /// </summary>
        private AxICE_gTrade parent;

        public AxICE_gTradeEventMulticaster(AxICE_gTrade parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Each callback passes parent rather than the sink as sender, so handlers see the hosted
        /// control as the source.
        /// </summary>
        public virtual void ConnectionLost(string strSession)
        {
            this.parent.RaiseOnConnectionLost(this.parent, new _DICE_gTradeEvents_ConnectionLostEvent(strSession));
        }

        /// <summary>
        /// Wraps the index in a new FillOrderEvent before raising it on the host.
        /// </summary>
        public virtual void FillOrder(int nIndex)
        {
            this.parent.RaiseOnFillOrder(this.parent, new _DICE_gTradeEvents_FillOrderEvent(nIndex));
        }

        /// <summary>
        /// The callback's argument order matches the LogEvent constructor, so the values land in
        /// the same-named fields.
        /// </summary>
        public virtual void Log(string strSession, int nLogType, string strLog)
        {
            this.parent.RaiseOnLog(this.parent, new _DICE_gTradeEvents_LogEvent(strSession, nLogType, strLog));
        }

        /// <summary>
        /// Both strings are stored in a new LoginFailEvent in the callback's order: session, then
        /// error text.
        /// </summary>
        public virtual void LoginFail(string strSession, string strErrorMsg)
        {
            this.parent.RaiseOnLoginFail(this.parent, new _DICE_gTradeEvents_LoginFailEvent(strSession, strErrorMsg));
        }

        /// <summary>
        /// Wraps the session string in a new LoginReadyEvent before raising it on the host.
        /// </summary>
        public virtual void LoginReady(string strSession)
        {
            this.parent.RaiseOnLoginReady(this.parent, new _DICE_gTradeEvents_LoginReadyEvent(strSession));
        }

        /// <summary>
        /// Wraps the index in a new OrderStatusEvent before raising it on the host.
        /// </summary>
        public virtual void OrderStatus(int nIndex)
        {
            this.parent.RaiseOnOrderStatus(this.parent, new _DICE_gTradeEvents_OrderStatusEvent(nIndex));
        }

        /// <summary>
        /// Wraps the query name in a new QueryUpdateEvent before raising it on the host.
        /// </summary>
        public virtual void QueryUpdate(string strQueryName)
        {
            this.parent.RaiseOnQueryUpdate(this.parent, new _DICE_gTradeEvents_QueryUpdateEvent(strQueryName));
        }

        /// <summary>
        /// Wraps the info type in a new StatementUpdateEvent before raising it on the host.
        /// </summary>
        public virtual void StatementUpdate(int nInfoType)
        {
            this.parent.RaiseOnStatementUpdate(this.parent, new _DICE_gTradeEvents_StatementUpdateEvent(nInfoType));
        }
    }

    public class _DICE_gTradeEvents_LoginFailEvent
    {
        public string strErrorMsg;
        public string strSession;

        public _DICE_gTradeEvents_LoginFailEvent(string strSession, string strErrorMsg)
        {
            this.strSession = strSession;
            this.strErrorMsg = strErrorMsg;
        }
    }

    public class _DICE_gTradeEvents_LoginReadyEvent
    {
        public string strSession;

        public _DICE_gTradeEvents_LoginReadyEvent(string strSession)
        {
            this.strSession = strSession;
        }
    }

    public class _DICE_gTradeEvents_OrderStatusEvent
    {
        public int nIndex;

        public _DICE_gTradeEvents_OrderStatusEvent(int nIndex)
        {
            this.nIndex = nIndex;
        }
    }

    public class _DICE_gTradeEvents_QueryUpdateEvent
    {
        public string strQueryName;

        public _DICE_gTradeEvents_QueryUpdateEvent(string strQueryName)
        {
            this.strQueryName = strQueryName;
        }
    }

    public class _DICE_gTradeEvents_StatementUpdateEvent
    {
        public int nInfoType;

        public _DICE_gTradeEvents_StatementUpdateEvent(int nInfoType)
        {
            this.nInfoType = nInfoType;
        }
    }

    /// <summary>
    /// Each handler signature takes the sender and one of the argument classes above; when raised
    /// through the sink, the sender is the AxICE_gTrade instance.
    /// </summary>
    public delegate void _DICE_gTradeEvents_ConnectionLostEventHandler(object sender, _DICE_gTradeEvents_ConnectionLostEvent e);

    public delegate void _DICE_gTradeEvents_FillOrderEventHandler(object sender, _DICE_gTradeEvents_FillOrderEvent e);

    public delegate void _DICE_gTradeEvents_LogEventHandler(object sender, _DICE_gTradeEvents_LogEvent e);

    public delegate void _DICE_gTradeEvents_LoginFailEventHandler(object sender, _DICE_gTradeEvents_LoginFailEvent e);

    public delegate void _DICE_gTradeEvents_LoginReadyEventHandler(object sender, _DICE_gTradeEvents_LoginReadyEvent e);

    public delegate void _DICE_gTradeEvents_OrderStatusEventHandler(object sender, _DICE_gTradeEvents_OrderStatusEvent e);

    public delegate void _DICE_gTradeEvents_QueryUpdateEventHandler(object sender, _DICE_gTradeEvents_QueryUpdateEvent e);

    public delegate void _DICE_gTradeEvents_StatementUpdateEventHandler(object sender, _DICE_gTradeEvents_StatementUpdateEvent e);
}
