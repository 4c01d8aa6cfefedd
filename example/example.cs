/*
 * Prints an RTF file's plain text, then sends each further argument as keys, tracing to the
 * console.
 */
#:project ../src/Daldevel.RemoteDesktopManager.csproj
using System.Diagnostics;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Business;

Trace.Listeners.Add(new ConsoleTraceListener());
Console.WriteLine(RtfHelper.ToText(File.ReadAllText(args[0])));
foreach (var key in args[1..])
    SendKeys.Send(key);
