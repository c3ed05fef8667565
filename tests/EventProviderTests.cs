/*
 * Subscribes handlers straight on the component object, with no control involved. The test checks
 * that each handler receives its own events in the order they are raised, that removing one
 * handler stops only that handler, and that removing a handler that was never added changes
 * nothing.
 */
using System.Collections.Generic;
using System.IO;
using ICE_GTRADELib;
using Xunit;

/// <summary>
/// Events subscribed on the component object go through _DICE_gTradeEvents_EventProvider, one sink
/// helper a handler.
/// </summary>
public class EventProviderTests
{
    [Fact]
    public void EachHandlerGetsItsOwnEventUntilRemoved()
    {
        string profile = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        File.WriteAllText(Path.Combine(profile, "statement1.csv"), "ACC1,USD,1\n");
        File.WriteAllText(Path.Combine(profile, "positions.csv"), "ES,3\n");
        TradingComponent component = new TradingComponent();
        List<string> calls = new List<string>();
        _DICE_gTradeEvents_LoginReadyEventHandler first = s => calls.Add("first " + s);
        component.LoginReady += first;
        component.LoginReady += s => calls.Add("second " + s);
        component.LoginFail += (s, message) => calls.Add("LoginFail " + s);
        component.ConnectionLost += s => calls.Add("ConnectionLost " + s);
        component.OrderStatus += n => calls.Add("OrderStatus " + n);
        component.FillOrder += n => calls.Add("FillOrder " + n);
        component.StatementUpdate += n => calls.Add("StatementUpdate " + n);
        component.Log += (s, type, text) => calls.Add("Log " + s + " " + type);
        component.QueryUpdate += name => calls.Add("QueryUpdate " + name);

        component.Login(profile, "s1");
        component.ProcessOrder();
        component.QueryStatement(1);
        component.GeneralQuery("positions", "");
        component.JalrelorLoginY("licence.key");
        component.LoginReady -= first;
        // A new lambda is a different delegate from any that was added, so this removal has no
        // effect and "never added" never appears.
        component.LoginReady -= s => calls.Add("never added");
        component.Logout("s1");
        component.Login(profile, "s2");
        // The folder is deleted only after the last login, because connecting s2 needs the folder
        // to exist.
        Directory.Delete(profile, true);

        // Once first is removed, the LoginReady for s2 reaches only the second handler.
        Assert.Equal(new[] { "first s1", "second s1", "Log s1 0", "OrderStatus 0", "FillOrder 0", "StatementUpdate 1", "QueryUpdate positions", "LoginFail ", "ConnectionLost s1", "second s2", "Log s2 0" }, calls);
    }
}
