// The example, playing the host program: a form holding the control. Its arguments are a profile folder,
// a session name, then order fields as N=text or N:number. It logs in, sends one order of those fields,
// asks for statement 1 and the general query "positions", prints every event with what the readers then
// return, logs out and exits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using AxICE_GTRADELib;

internal static class Program
{
    private static AxICE_gTrade trade;
    /// <summary>
    /// The order fields given, each with whether it was set as text.
    /// </summary>
    private static readonly List<KeyValuePair<int, bool>> orderFields = new List<KeyValuePair<int, bool>>();

    [STAThread]
    private static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: Example.exe <profile folder> <session> [N=text | N:number]...");
            return 2;
        }
        Form form = new Form();
        trade = new AxICE_gTrade();
        form.Controls.Add(trade);
        trade.LoginReady += (s, e) => Console.WriteLine("LoginReady " + e.strSession + ", connect status " + trade.GetConnectStatus(e.strSession));
        trade.LoginFail += (s, e) => Console.WriteLine("LoginFail " + e.strSession + ": " + e.strErrorMsg);
        trade.Log += (s, e) => Console.WriteLine("Log " + e.strSession + " " + e.nLogType + ": " + e.strLog);
        trade.OrderStatus += (s, e) => Console.WriteLine("OrderStatus " + e.nIndex + " of " + trade.GetOrderCount() + ":" + Order(e.nIndex, trade.GetOrderString, trade.GetOrderValue));
        trade.FillOrder += (s, e) => Console.WriteLine("FillOrder " + e.nIndex + " of " + trade.GetFillOrderCount() + ":" + Order(e.nIndex, trade.GetFillOrderString, trade.GetFillOrderValue));
        trade.StatementUpdate += (s, e) => PrintRows("StatementUpdate " + e.nInfoType, trade.GetStatementCount(e.nInfoType), (row, field) => trade.GetStatementString(e.nInfoType, row, field));
        trade.QueryUpdate += (s, e) => PrintRows("QueryUpdate " + e.strQueryName, trade.GetQueryCount(e.strQueryName), (row, field) => trade.GetQueryString(e.strQueryName, row, field));
        trade.ConnectionLost += (s, e) => Console.WriteLine("ConnectionLost " + e.strSession);
        form.Show();

        string session = args[1];
        trade.Login(args[0], session);
        if (trade.GetConnectStatus(session) == 1)
        {
            trade.ClearOrder();
            for (int i = 2; i < args.Length; i++)
            {
                int at = args[i].IndexOfAny(new[] { '=', ':' });
                int field = int.Parse(args[i].Substring(0, at));
                if (args[i][at] == '=')
                {
                    trade.SetOrderInfoString(field, args[i].Substring(at + 1));
                }
                else
                {
                    trade.SetOrderInfoValue(field, double.Parse(args[i].Substring(at + 1), CultureInfo.InvariantCulture));
                }
                orderFields.Add(new KeyValuePair<int, bool>(field, args[i][at] == '='));
            }
            Console.WriteLine("ProcessOrder returned " + trade.ProcessOrder());
            Console.WriteLine("QueryStatement returned " + trade.QueryStatement(1));
            Console.WriteLine("GeneralQuery returned " + trade.GeneralQuery("positions", ""));
            trade.Logout(session);
        }
        form.Dispose();
        return 0;
    }

    /// <summary>
    /// The given order fields of one order or fill row, each read back as it was set.
    /// </summary>
    private static string Order(int row, Func<int, int, string> text, Func<int, int, double> value)
    {
        string line = "";
        foreach (KeyValuePair<int, bool> field in orderFields)
        {
            line += " " + field.Key + (field.Value ? "=" + text(row, field.Key) : ":" + value(row, field.Key).ToString(CultureInfo.InvariantCulture));
        }
        return line;
    }

    /// <summary>
    /// Prints each row's fields, from field 0 up to the first empty one.
    /// </summary>
    private static void PrintRows(string title, int count, Func<int, int, string> read)
    {
        Console.WriteLine(title + ", " + count + " rows");
        for (int row = 0; row < count; row++)
        {
            List<string> fields = new List<string>();
            for (int field = 0; read(row, field) != ""; field++)
            {
                fields.Add(read(row, field));
            }
            Console.WriteLine("  " + string.Join(",", fields));
        }
    }
}
