// Stand-in for the trading component (class D8D11A66-3B99-4FC6-9708-1FCE030436D1) and the trading server
// behind it, which can't be had off Windows. It is compiled into AxInterop.ICE_GTRADELib only off
// Windows, where the stand-in AxHost creates it. A profile is a folder: a login to an existing folder
// connects its session, orders are kept and filled whole at once, and statements and general queries are
// read from CSV files in the profile folder of the latest login still connected. Each event goes at once,
// on the calling thread, to every sink advised on its one connection point. The licence login's server
// stand-in always refuses.
namespace ICE_GTRADELib
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using Row = System.Collections.Generic.Dictionary<int, string>;

    [Guid("D8D11A66-3B99-4FC6-9708-1FCE030436D1")]
    public class TradingComponent : ICE_gTrade, IConnectionPointContainer, IConnectionPoint
    {
        private readonly _DICE_gTradeEvents_Event provider;
        private readonly Dictionary<int, _DICE_gTradeEvents> sinks = new Dictionary<int, _DICE_gTradeEvents>();
        private int lastCookie;
        /// <summary>
        /// Connected sessions with their profile folders, in login order.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> sessions = new List<KeyValuePair<string, string>>();
        private readonly Row pending = new Row();
        private readonly List<Row> orders = new List<Row>();
        private readonly List<Row> fills = new List<Row>();
        private readonly Dictionary<int, List<Row>> statements = new Dictionary<int, List<Row>>();
        private readonly Dictionary<string, List<Row>> queries = new Dictionary<string, List<Row>>();

        /// <summary>
        /// The events are handed to the provider that the interop assembly names for them, with this
        /// component as its host: the part that the runtime's COM interop plays on Windows.
        /// </summary>
        public TradingComponent()
        {
            ComEventInterfaceAttribute events = (ComEventInterfaceAttribute) Attribute.GetCustomAttribute(typeof(_DICE_gTradeEvents_Event), typeof(ComEventInterfaceAttribute));
            this.provider = (_DICE_gTradeEvents_Event) Activator.CreateInstance(events.EventProvider, this);
        }

        public event _DICE_gTradeEvents_LoginReadyEventHandler LoginReady
        {
            add { this.provider.LoginReady += value; }
            remove { this.provider.LoginReady -= value; }
        }

        public event _DICE_gTradeEvents_LoginFailEventHandler LoginFail
        {
            add { this.provider.LoginFail += value; }
            remove { this.provider.LoginFail -= value; }
        }

        public event _DICE_gTradeEvents_ConnectionLostEventHandler ConnectionLost
        {
            add { this.provider.ConnectionLost += value; }
            remove { this.provider.ConnectionLost -= value; }
        }

        public event _DICE_gTradeEvents_OrderStatusEventHandler OrderStatus
        {
            add { this.provider.OrderStatus += value; }
            remove { this.provider.OrderStatus -= value; }
        }

        public event _DICE_gTradeEvents_FillOrderEventHandler FillOrder
        {
            add { this.provider.FillOrder += value; }
            remove { this.provider.FillOrder -= value; }
        }

        public event _DICE_gTradeEvents_StatementUpdateEventHandler StatementUpdate
        {
            add { this.provider.StatementUpdate += value; }
            remove { this.provider.StatementUpdate -= value; }
        }

        public event _DICE_gTradeEvents_LogEventHandler Log
        {
            add { this.provider.Log += value; }
            remove { this.provider.Log -= value; }
        }

        public event _DICE_gTradeEvents_QueryUpdateEventHandler QueryUpdate
        {
            add { this.provider.QueryUpdate += value; }
            remove { this.provider.QueryUpdate -= value; }
        }

        public int Login(string strProfilePath, string strSession)
        {
            if (!Directory.Exists(strProfilePath))
            {
                this.Raise(sink => sink.LoginFail(strSession, "Profile folder not found: " + strProfilePath));
                return 0;
            }
            this.sessions.RemoveAll(s => s.Key == strSession);
            this.sessions.Add(new KeyValuePair<string, string>(strSession, strProfilePath));
            this.Raise(sink => sink.LoginReady(strSession));
            this.Raise(sink => sink.Log(strSession, 0, "Connected with profile " + strProfilePath));
            return 0;
        }

        public int JalrelorLogin(string strProfilePath, string strSession)
        {
            return this.Login(strProfilePath, strSession);
        }

        /// <summary>
        /// strLoginInfo is "profileFolder;session".
        /// </summary>
        public int JalrelorLoginX(string strLoginInfo)
        {
            string[] info = strLoginInfo.Split(new[] { ';' }, 2);
            return this.Login(info[0], info.Length > 1 ? info[1] : "");
        }

        public void JalrelorLoginY(string strLicenseFile)
        {
            this.Raise(sink => sink.LoginFail("", "Licence login refused by the licence server: " + strLicenseFile));
        }

        public int GetConnectStatus(string strSession)
        {
            return this.sessions.Exists(s => s.Key == strSession) ? 1 : 0;
        }

        public void Logout(string strSession)
        {
            this.sessions.RemoveAll(s => s.Key == strSession);
            this.Raise(sink => sink.ConnectionLost(strSession));
        }

        public void ClearOrder()
        {
            this.pending.Clear();
        }

        public void SetOrderInfoString(int nField, string strData)
        {
            this.pending[nField] = strData;
        }

        public void SetOrderInfoValue(int nField, double dbData)
        {
            this.pending[nField] = dbData.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The order is filled whole at once, as one fill with the same fields.
        /// </summary>
        public int ProcessOrder()
        {
            if (this.sessions.Count == 0)
            {
                return -1;
            }
            this.orders.Add(new Row(this.pending));
            int order = this.orders.Count - 1;
            this.Raise(sink => sink.OrderStatus(order));
            this.fills.Add(new Row(this.pending));
            int fill = this.fills.Count - 1;
            this.Raise(sink => sink.FillOrder(fill));
            return 0;
        }

        public int GetOrderCount()
        {
            return this.orders.Count;
        }

        public string GetOrderString(int nIndex, int nField)
        {
            return Read(this.orders, nIndex, nField);
        }

        public double GetOrderValue(int nIndex, int nField)
        {
            return ReadValue(this.orders, nIndex, nField);
        }

        public int GetFillOrderCount()
        {
            return this.fills.Count;
        }

        public string GetFillOrderString(int nIndex, int nField)
        {
            return Read(this.fills, nIndex, nField);
        }

        public double GetFillOrderValue(int nIndex, int nField)
        {
            return ReadValue(this.fills, nIndex, nField);
        }

        public int QueryStatement(int nInfoType)
        {
            List<Row> rows = this.ReadProfileFile("statement" + nInfoType + ".csv", "");
            if (rows == null)
            {
                return -1;
            }
            this.statements[nInfoType] = rows;
            this.Raise(sink => sink.StatementUpdate(nInfoType));
            return 0;
        }

        public int GetStatementCount(int nInfoType)
        {
            return Table(this.statements, nInfoType).Count;
        }

        public string GetStatementString(int nInfoType, int nIndex, int nField)
        {
            return Read(Table(this.statements, nInfoType), nIndex, nField);
        }

        public double GetStatementValue(int nInfoType, int nIndex, int nField)
        {
            return ReadValue(Table(this.statements, nInfoType), nIndex, nField);
        }

        /// <summary>
        /// Keeps the rows of strQueryName.csv whose first field is strQueryParam, or all of them when
        /// strQueryParam is empty.
        /// </summary>
        public int GeneralQuery(string strQueryName, string strQueryParam)
        {
            List<Row> rows = this.ReadProfileFile(strQueryName + ".csv", strQueryParam);
            if (rows == null)
            {
                return -1;
            }
            this.queries[strQueryName] = rows;
            this.Raise(sink => sink.QueryUpdate(strQueryName));
            return 0;
        }

        public int GetQueryCount(string strQueryName)
        {
            return Table(this.queries, strQueryName).Count;
        }

        public string GetQueryString(string strQueryName, int nIndex, int nFieldIndex)
        {
            return Read(Table(this.queries, strQueryName), nIndex, nFieldIndex);
        }

        public double GetQueryValue(string strQueryName, int nIndex, int nFieldIndex)
        {
            return ReadValue(Table(this.queries, strQueryName), nIndex, nFieldIndex);
        }

        public void SetSecurities(int nSecurityType, string strSecurityName, int nSecurityValue)
        {
            this.Raise(sink => sink.Log("", nSecurityType, "Security " + strSecurityName + " set to " + nSecurityValue));
        }

        public void AboutBox()
        {
            Console.WriteLine("Trading component stand-in (stubs/TradingComponent.cs), no trading server behind it");
        }

        void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DICE_gTradeEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, unchecked((int) 0x80040200));
            }
            ppCP = this;
        }

        void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        void IConnectionPoint.Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, (_DICE_gTradeEvents) pUnkSink);
        }

        void IConnectionPoint.Unadvise(int dwCookie)
        {
            this.sinks.Remove(dwCookie);
        }

        void IConnectionPoint.GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        void IConnectionPoint.GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        void IConnectionPoint.EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Calls every advised sink; a sink may unadvise meanwhile.
        /// </summary>
        private void Raise(Action<_DICE_gTradeEvents> call)
        {
            foreach (_DICE_gTradeEvents sink in this.sinks.Values.ToList())
            {
                call(sink);
            }
        }

        /// <summary>
        /// Rows of a CSV file in the profile folder of the latest login still connected, or null with no
        /// such login or file.
        /// </summary>
        private List<Row> ReadProfileFile(string fileName, string firstField)
        {
            if (this.sessions.Count == 0)
            {
                return null;
            }
            string path = Path.Combine(this.sessions[this.sessions.Count - 1].Value, fileName);
            if (!File.Exists(path))
            {
                return null;
            }
            return File.ReadAllLines(path)
                .Select(line => line.Split(','))
                .Where(fields => firstField.Length == 0 || fields[0] == firstField)
                .Select(fields => Enumerable.Range(0, fields.Length).ToDictionary(i => i, i => fields[i]))
                .ToList();
        }

        private static List<Row> Table<TKey>(Dictionary<TKey, List<Row>> tables, TKey key)
        {
            List<Row> rows;
            return tables.TryGetValue(key, out rows) ? rows : new List<Row>();
        }

        private static string Read(List<Row> rows, int nIndex, int nField)
        {
            string field;
            return nIndex >= 0 && nIndex < rows.Count && rows[nIndex].TryGetValue(nField, out field) ? field : "";
        }

        private static double ReadValue(List<Row> rows, int nIndex, int nField)
        {
            double value;
            return double.TryParse(Read(rows, nIndex, nField), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
