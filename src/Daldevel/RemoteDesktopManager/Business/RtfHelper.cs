/*
 * Turns a string that may hold RTF into plain text with the Itenso RTF parser and interpreter.
 * ToText parses the string into a group structure, then interprets that structure into text,
 * leaving out hidden text. If parsing raises a structure error, the input is taken as ordinary
 * text and returned unchanged. Other failures are logged at debug level and do not throw: a parse
 * failure gives an empty string, and an interpretation failure gives null.
 */
using System;
using Itenso.Rtf;
using Itenso.Rtf.Converter.Text;
using Itenso.Rtf.Interpreter;
using Itenso.Rtf.Parser;
using Itenso.Rtf.Support;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    public static class RtfHelper
    {
        public static string ToText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
                return string.Empty;

            bool isNotRtf;
            var structure = ParseRtfGroup(rtf, out isNotRtf);

            if (isNotRtf)
                return rtf;

            return PlainTextFromRichText(structure);
        }

        private static string PlainTextFromRichText(IRtfGroup structure)
        {
            // A null structure here comes from a parse failure that was not a structure error, so
            // the caller gets an empty string rather than null.
            if (structure == null)
                return string.Empty;

            try
            {
                var plainText = new RtfTextConverter(new RtfTextConvertSettings { IsShowHiddenText = false });

                RtfInterpreterTool.Interpret(structure, plainText);

                return plainText.PlainText;
            }
            catch (Exception ex)
            {
                LogManager.LogDebug(ex, false);
                return null;
            }
        }

        private static IRtfGroup ParseRtfGroup(string source, out bool isNotRTF)
        {
            IRtfGroup returnValue;
            try
            {
                var structureBuilder = new RtfParserListenerStructureBuilder();
                var parser = new RtfParser(structureBuilder);
                // Anything after the closing brace of the root group is skipped instead of being
                // parsed.
                parser.IgnoreContentAfterRootGroup = true;

                if (!string.IsNullOrEmpty(source))
                {
                    var rtfSource = new RtfSource(source);
                    parser.Parse(rtfSource);
                }

                returnValue = structureBuilder.StructureRoot;
            }
            catch (RtfStructureException)
            {
                // Only a structural error marks the input as non-RTF, which makes ToText return
                // the original string.
                isNotRTF = true;
                return null;
            }
            catch (Exception ex)
            {
                LogManager.LogDebug(ex, false);
                isNotRTF = false;
                return null;
            }

            isNotRTF = false;
            return returnValue;
        }
    }
}
