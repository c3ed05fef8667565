/*
 * Drives the ActiveX wrapper the way a host program would, and records one short text per event so
 * that assertions can compare the exact order of events. Each test gets a fresh temporary profile
 * folder and a recorder that fails if an event's sender is not this control. Component calls need
 * the control's handle, so most tests first call CreateControl, directly or through LogIn. Before
 * that, calls throw InvalidActiveXStateException, and after Dispose a login raises nothing. CSV
 * files are written into the profile folder before logging in, so that statement and query calls
 * find them in the connected session's folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AxICE_GTRADELib;
using Xunit;

/// <summary>
/// Each test drives an AxICE_gTrade as a host program does, with its own profile folder, and records
/// every event the control raises.
/// </summary>
public sealed class AxICE_gTradeTests : IDisposable
{
    /// <summary>
    /// A random folder name under the temp path keeps each test's CSV files apart, because xUnit
    /// builds a new instance for every test; Dispose then deletes the folder with its contents.
    /// </summary>
    private readonly string profile = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    private readonly AxICE_gTrade trade = new AxICE_gTrade();
    private readonly List<string> events = new List<string>();

    public AxICE_gTradeTests()
    {
        trade.LoginReady += (s, e) => Record(s, "LoginReady " + e.strSession);
        trade.LoginFail += (s, e) => Record(s, "LoginFail " + e.strSession);
        trade.ConnectionLost += (s, e) => Record(s, "ConnectionLost " + e.strSession);
        trade.OrderStatus += (s, e) => Record(s, "OrderStatus " + e.nIndex);
        trade.FillOrder += (s, e) => Record(s, "FillOrder " + e.nIndex);
        trade.StatementUpdate += (s, e) => Record(s, "StatementUpdate " + e.nInfoType);
        trade.Log += (s, e) => Record(s, "Log " + e.strSession + " " + e.nLogType);
        trade.QueryUpdate += (s, e) => Record(s, "QueryUpdate " + e.strQueryName);
    }

    public void Dispose()
    {
        trade.Dispose();
        Directory.Delete(profile, true);
    }

    private void Record(object sender, string text)
    {
        // Fails the test if an event comes from anything but this control, such as the component
        // object behind it.
        Assert.Same(trade, sender);
        events.Add(text);
    }

    private void LogIn()
    {
        // Creating the handle is what brings the component into being, and the login's own
        // LoginReady and Log events are then cleared so that each test asserts only its own
        // events.
        trade.CreateControl();
        trade.Login(profile, "s1");
        events.Clear();
    }

    [Fact]
    public void ReachesTheComponentOnlyWhileItsHandleExists()
    {
        // With no handle yet, any method call throws, and the message names the method that was
        // called.
        AxHost.InvalidActiveXStateException error = Assert.Throws<AxHost.InvalidActiveXStateException>(() => trade.GetConnectStatus("s1"));
        Assert.Contains("GetConnectStatus", error.Message);
        trade.CreateControl();
        Assert.Equal(0, trade.GetConnectStatus("s1"));
        // After Dispose the handle is gone, so Login neither throws nor raises an event.
        trade.Dispose();
        trade.Login(profile, "s1");
        Assert.Empty(events);
    }

    [Fact]
    public void LoginsConnectAndLogoutDisconnects()
    {
        trade.CreateControl();
        Assert.Equal(0, trade.Login(profile, "s1"));
        Assert.Equal(1, trade.GetConnectStatus("s1"));
        // A profile folder that does not exist gives LoginFail and no Log line.
        trade.Login(Path.Combine(profile, "missing"), "s2");
        trade.TouchanceLogin(profile, "s3");
        trade.TouchanceLoginX(profile + ";s4");
        // The licence login fails with an empty session name, hence "LoginFail " with a trailing
        // space in the expected list.
        trade.TouchanceLoginY(Path.Combine(profile, "licence.key"));
        trade.Logout("s1");
        Assert.Equal(0, trade.GetConnectStatus("s1"));
        Assert.Equal(new[] { "LoginReady s1", "Log s1 0", "LoginFail s2", "LoginReady s3", "Log s3 0", "LoginReady s4", "Log s4 0", "LoginFail ", "ConnectionLost s1" }, events);
    }

    [Fact]
    public void OrdersCarryTheFieldsSetUntilCleared()
    {
        trade.CreateControl();
        trade.SetOrderInfoString(1, "ES");
        // With no session connected, ProcessOrder returns -1 and raises nothing, yet the field set
        // before login stays pending, so order 0 still carries "ES" in field 1.
        Assert.Equal(-1, trade.ProcessOrder());
        Assert.Empty(events);
        trade.Login(profile, "s1");
        events.Clear();
        trade.SetOrderInfoValue(2, 3.5);
        Assert.Equal(0, trade.ProcessOrder());
        // ClearOrder empties the pending fields, so order 1 has none: its field 1 reads as "" and
        // its field 2 as 0.
        trade.ClearOrder();
        trade.ProcessOrder();
        Assert.Equal(new[] { "OrderStatus 0", "FillOrder 0", "OrderStatus 1", "FillOrder 1" }, events);
        Assert.Equal(2, trade.GetOrderCount());
        Assert.Equal("ES", trade.GetOrderString(0, 1));
        Assert.Equal(3.5, trade.GetOrderValue(0, 2));
        Assert.Equal("", trade.GetOrderString(1, 1));
        Assert.Equal(0, trade.GetOrderValue(1, 2));
    }

    [Fact]
    public void FillsReadBackTheFilledOrder()
    {
        LogIn();
        trade.SetOrderInfoString(1, "NQ");
        // Negative numbers survive the round trip: field 3 of fill 0 reads back as -2.
        trade.SetOrderInfoValue(3, -2);
        trade.ProcessOrder();
        Assert.Contains("FillOrder 0", events);
        Assert.Equal(1, trade.GetFillOrderCount());
        Assert.Equal("NQ", trade.GetFillOrderString(0, 1));
        Assert.Equal(-2, trade.GetFillOrderValue(0, 3));
    }

    [Fact]
    public void StatementsAreReadAfterTheirUpdate()
    {
        // Each line splits at commas into fields 0, 1 and 2, so row 1 field 1 is "EUR" and row 0
        // field 2 parses as 10000.5; statement3.csv is absent, so QueryStatement(3) returns -1 and
        // raises no event.
        File.WriteAllText(Path.Combine(profile, "statement2.csv"), "ACC1,USD,10000.5\nACC1,EUR,200\n");
        LogIn();
        Assert.Equal(0, trade.QueryStatement(2));
        Assert.Equal(-1, trade.QueryStatement(3));
        Assert.Equal(new[] { "StatementUpdate 2" }, events);
        Assert.Equal(2, trade.GetStatementCount(2));
        Assert.Equal("EUR", trade.GetStatementString(2, 1, 1));
        Assert.Equal(10000.5, trade.GetStatementValue(2, 0, 2));
    }

    [Fact]
    public void GeneralQueriesKeepTheRowsOfTheirParameter()
    {
        // With "ES" as the parameter, only rows whose first field is ES remain: "ES,3" becomes row
        // 0 and "ES,2" row 1, so row 1 field 1 is "2" and row 0 field 1 reads as the value 3.
        File.WriteAllText(Path.Combine(profile, "positions.csv"), "ES,3\nNQ,-1\nES,2\n");
        LogIn();
        Assert.Equal(0, trade.GeneralQuery("positions", "ES"));
        Assert.Equal(new[] { "QueryUpdate positions" }, events);
        Assert.Equal(2, trade.GetQueryCount("positions"));
        Assert.Equal("2", trade.GetQueryString("positions", 1, 1));
        Assert.Equal(3, trade.GetQueryValue("positions", 0, 1));
    }

    [Fact]
    public void SecuritiesAndAboutBoxReachTheComponent()
    {
        LogIn();
        trade.SetSecurities(5, "ES", 1);
        // SetSecurities reports through Log with an empty session and the security type as the log
        // type, which gives the two spaces.
        Assert.Equal(new[] { "Log  5" }, events);
        // Console output is swapped out to capture what ShowAboutBox writes, and it is restored in
        // finally so that a throwing call cannot leave later tests writing into this buffer.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            trade.ShowAboutBox();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.NotEqual("", output.ToString());
    }
}
