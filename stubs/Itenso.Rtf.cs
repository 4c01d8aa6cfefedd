// Stand-in for the Itenso RTF library, which no package registry serves: only what RtfHelper
// calls. It parses rich text into groups, control words and text, and interprets them as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Itenso.Rtf.Interpreter;

namespace Itenso.Rtf
{
    public interface IRtfGroup : IList<object>
    {
    }

    public interface IRtfInterpreterListener
    {
        void InsertText(string text, bool isHidden);
    }

    public class RtfStructureException : Exception
    {
        public RtfStructureException(string message) : base(message)
        {
        }
    }

    public class RtfGroup : List<object>, IRtfGroup
    {
    }

    // A control word or symbol: \b0 is ("b", 0), \'e9 is ("'", 0xe9), \* is ("*", null).
    public record RtfTag(string Name, int? Value);
}

namespace Itenso.Rtf.Parser
{
    public class RtfParserListenerStructureBuilder
    {
        public IRtfGroup StructureRoot { get; set; }
    }

    public class RtfParser
    {
        private readonly RtfParserListenerStructureBuilder listener;

        public RtfParser(RtfParserListenerStructureBuilder listener)
        {
            this.listener = listener;
        }

        public bool IgnoreContentAfterRootGroup { get; set; }

        public void Parse(Support.RtfSource source)
        {
            var s = source.Text.TrimEnd('\r', '\n');
            if (!s.StartsWith("{"))
                throw new RtfStructureException("missing root group");

            var open = new Stack<RtfGroup>();
            // A control word with its number and the one space it eats, \'hh, a control symbol,
            // a run of text, or one character: a brace, a line end (ignored) or a last backslash.
            foreach (Match m in Regex.Matches(s, @"\\([a-zA-Z]+)(-?\d+)? ?|\\'(.?.?)|\\(.)|[^\\{}\r\n]+|.", RegexOptions.Singleline))
            {
                var symbol = m.Groups[4].Value;
                if (m.Value == "{")
                {
                    var group = new RtfGroup();
                    if (open.Count == 0)
                        listener.StructureRoot = group;
                    else
                        open.Peek().Add(group);
                    open.Push(group);
                }
                else if (m.Value == "}")
                {
                    open.Pop();
                    if (open.Count > 0)
                        continue;
                    if (m.Index < s.Length - 1 && !IgnoreContentAfterRootGroup)
                        throw new RtfStructureException("content after root group");
                    return;
                }
                else if (m.Groups[1].Success)
                    open.Peek().Add(new RtfTag(m.Groups[1].Value, m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : null));
                else if (m.Groups[3].Success)
                    open.Peek().Add(new RtfTag("'", byte.Parse(m.Groups[3].Value, NumberStyles.AllowHexSpecifier)));
                else if (symbol != "" && !"\\{}".Contains(symbol))
                    open.Peek().Add(new RtfTag(symbol, null));
                else if (m.Value is not ("\r" or "\n"))
                    open.Peek().Add(symbol != "" ? symbol : m.Value);
            }

            throw new RtfStructureException("unclosed group");
        }
    }
}

namespace Itenso.Rtf.Support
{
    public class RtfSource
    {
        public RtfSource(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public static class RtfInterpreterTool
    {
        public static void Interpret(IRtfGroup rtf, params IRtfInterpreterListener[] listeners)
        {
            if (listeners.Contains(null))
                throw new ArgumentNullException(nameof(listeners));
            if (!(rtf.FirstOrDefault() is RtfTag { Name: "rtf" }))
                throw new RtfStructureException("document does not begin with \\rtf");
            RtfInterpreter.Interpret(rtf, listeners, false);
        }
    }
}

namespace Itenso.Rtf.Interpreter
{
    public static class RtfInterpreter
    {
        private static readonly string[] destinations = { "*", "fonttbl", "colortbl", "stylesheet", "info", "pict" };

        static RtfInterpreter()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public static void Interpret(IRtfGroup group, IRtfInterpreterListener[] listeners, bool isHidden)
        {
            var skip = false;
            foreach (var item in group)
            {
                var text = item as string;
                if (item is IRtfGroup inner && !(inner.FirstOrDefault() is RtfTag first && destinations.Contains(first.Name)))
                    Interpret(inner, listeners, isHidden);
                else if (text != null && skip)
                    text = text.Substring(1);
                else if (item is RtfTag tag)
                    switch (tag.Name)
                    {
                        case "par":
                        case "line":
                            text = Environment.NewLine;
                            break;
                        case "tab":
                            text = "\t";
                            break;
                        case "'":
                            // This stub always decodes \'hh as code page 1252; Itenso takes the
                            // code page from the document's character set settings.
                            text = skip ? "" : Encoding.GetEncoding(1252).GetString(new[] { (byte)tag.Value });
                            break;
                        case "u":
                            text = ((char)tag.Value).ToString();
                            break;
                        case "v":
                            isHidden = tag.Value != 0;
                            break;
                    }

                if (text == null)
                    continue;
                // \uN is followed by one fallback character for readers without Unicode: skip it.
                skip = item is RtfTag { Name: "u" };
                foreach (var listener in listeners)
                    listener.InsertText(text, isHidden);
            }
        }
    }
}

namespace Itenso.Rtf.Converter.Text
{
    public class RtfTextConvertSettings
    {
        public bool IsShowHiddenText { get; set; }
    }

    public class RtfTextConverter : IRtfInterpreterListener
    {
        private readonly StringBuilder plainText = new StringBuilder();
        private readonly RtfTextConvertSettings settings;

        public RtfTextConverter(RtfTextConvertSettings settings)
        {
            this.settings = settings;
        }

        public string PlainText => plainText.ToString();

        public void InsertText(string text, bool isHidden)
        {
            if (!isHidden || settings.IsShowHiddenText)
                plainText.Append(text);
        }
    }
}
