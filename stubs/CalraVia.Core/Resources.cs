// Replacement for CalraVia.Core's string-table and error-message managers, written for this
// program from its callers. A string table is a text resource "<prefix><lang>.txt" embedded in a
// loaded assembly: one "key=value" a line, "\n" for a new line, "#" for a comment.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using CalraVia.Core.Exceptions;

namespace CalraVia.Core.Resources
{
    public class TxtResourceManager
    {
        private const string NoString = "NOSTRING";

        private readonly Dictionary<string, string> _strings;

        internal TxtResourceManager(Dictionary<string, string> strings) { _strings = strings; }

        /// <summary>With TextID set every text comes with its key in front of it.</summary>
        public bool TextID { get; set; }

        /// <summary>The text of key with {0}, {1}... filled from args; NOSTRING when the key is missing.</summary>
        public string GetString(string key, params object[] args)
        {
            string text;
            if (key == null || !_strings.TryGetValue(key, out text))
                text = NoString;
            else if (args != null && args.Length > 0)
                text = string.Format(text, args);
            return TextID ? string.Format("[{0}] {1}", key, text) : text;
        }
    }

    public static class LanguageManager
    {
        public static TxtResourceManager InitLanguage(string lang, string langDllPrefix)
        {
            string name = langDllPrefix + lang + ".txt";
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic) continue;
                using (Stream s = a.GetManifestResourceStream(name))
                {
                    if (s != null) return new TxtResourceManager(Parse(new StreamReader(s, Encoding.UTF8)));
                }
            }
            throw new BTException("String table not found: " + name);
        }

        private static Dictionary<string, string> Parse(TextReader reader)
        {
            Dictionary<string, string> strings = new Dictionary<string, string>();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Length == 0 || line[0] == '#') continue;
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                strings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
            }
            return strings;
        }
    }

    public static class ErrorManager
    {
        /// <summary>The text of a BTException: its message, or the string of the name its code has
        /// in errorCodesEnum (or among the common codes) filled with its arguments. Any other
        /// exception gives "internalError" with its message and stack trace.</summary>
        public static string GetErrorMessage(Exception ex, TxtResourceManager rm, Type errorCodesEnum)
        {
            BTException bt = ex as BTException;
            if (bt != null)
            {
                if (bt.ErrorCode == 0 && !string.IsNullOrEmpty(bt.Message))
                    return bt.Message;
                string name = null;
                if (errorCodesEnum != null && Enum.IsDefined(errorCodesEnum, bt.ErrorCode))
                    name = Enum.GetName(errorCodesEnum, bt.ErrorCode);
                else if (Enum.IsDefined(typeof(CommonNonFatalErrorID), bt.ErrorCode))
                    name = Enum.GetName(typeof(CommonNonFatalErrorID), bt.ErrorCode);
                if (name != null)
                    return rm.GetString(name, (object[])bt.Args);
            }
            return rm.GetString("internalError", ex.Message, ex.StackTrace);
        }
    }
}
