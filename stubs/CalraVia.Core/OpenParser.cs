// Replacement for CalraVia.Core.Parsers.OPEN (the parser of OPEN frames of the SCS bus),
// written for this program from its callers: frames of the form *WHO*WHAT*WHERE##.
using System;

namespace CalraVia.Core.Parsers.OPEN
{
    public class OpenParser
    {
        public enum WHO
        {
            Scenarios = 0,
            Unknown = -1,
        }

        private string _who = string.Empty, _what = string.Empty, _where = string.Empty;

        /// <summary>Splits a frame "*WHO*WHAT*WHERE##"; throws FormatException on any other text.</summary>
        public void Parse(string open)
        {
            if (open == null || !open.StartsWith("*") || !open.EndsWith("##"))
                throw new FormatException("Not an OPEN frame: " + open);
            string[] fields = open.Substring(1, open.Length - 3).Split('*');
            if (fields.Length != 3)
                throw new FormatException("Not an OPEN frame: " + open);
            _who = fields[0];
            _what = fields[1];
            _where = fields[2];
        }

        public WHO GetWHO()
        {
            int who;
            return int.TryParse(_who, out who) && Enum.IsDefined(typeof(WHO), who) ? (WHO)who : WHO.Unknown;
        }

        public string GetWHAT() { return _what; }

        public string GetWHERE() { return _where; }

        /// <summary>The frame written from format ("*{0}*{1}*{2}##") and its fields.</summary>
        public static string BuildOPEN(string format, params string[] fields)
        {
            return string.Format(format, (object[])fields);
        }
    }
}
