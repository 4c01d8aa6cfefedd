using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Business;
using Xunit;

namespace Daldevel.RemoteDesktopManager.Tests
{
    public class JobTests
    {
        [Theory]
        [InlineData(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 A \b bold\b0  caf\'e9 \u8364? {\v hidden}end\par next}", "A bold café € end\nnext")]
        [InlineData("{\\rtf1 one\\par\r\ntwo}", "one\ntwo")]
        [InlineData("plain text", "plain text")]
        [InlineData("", "")]
        [InlineData(@"{\rtf1 unclosed", @"{\rtf1 unclosed")]
        [InlineData(@"{\rtf1 text}trailing", "text")]
        [InlineData("{no rtf tag}", null)]
        [InlineData(@"{\rtf1 bad \'zz}", "")]
        public void ToTextGivesPlainText(string rtf, string expected)
        {
            Assert.Equal(expected?.Replace("\n", Environment.NewLine), RtfHelper.ToText(rtf));
        }

        [Fact]
        public void SendPressesKnownKeyAndLogsUnknown()
        {
            // Console output and the trace log are redirected so they can be checked, and the
            // finally block restores both so later tests write normally. VirtualKeyCode has no
            // page-up member, so {PGUP} is expected to be logged rather than pressed.
            var output = new StringWriter();
            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            var console = Console.Out;
            Console.SetOut(output);
            Trace.Listeners.Add(listener);
            try
            {
                SendKeys.Send("{enter}");
                SendKeys.Send("{PGUP}");
            }
            finally
            {
                Trace.Listeners.Remove(listener);
                Console.SetOut(console);
            }

            Assert.Equal("KeyDown RETURN" + Environment.NewLine, output.ToString());
            Assert.Contains("[SendKeys.Send] {PGUP} not supported", log.ToString());
        }
    }
}
