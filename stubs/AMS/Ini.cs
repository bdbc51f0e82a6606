// Replacement for AMS.Profile's Ini class (an ini-file profile), written for this program from
// its callers: [section] headers and entry=value lines, read on each call and written back at once.
using System;
using System.Collections.Generic;
using System.IO;

namespace AMS.Profile
{
    public class Ini
    {
        private readonly string _fileName;

        public Ini(string fileName) { _fileName = fileName; }

        public bool HasEntry(string section, string entry) { return GetValue(section, entry) != null; }

        public object GetValue(string section, string entry)
        {
            string current = null;
            foreach (string raw in ReadLines())
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) { current = line.Substring(1, line.Length - 2); continue; }
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, eq).Trim(), entry, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(eq + 1).Trim();
            }
            return null;
        }

        public void SetValue(string section, string entry, object value)
        {
            List<string> lines = ReadLines();
            string newLine = entry + "=" + Convert.ToString(value);
            string current = null;
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) { current = line.Substring(1, line.Length - 2); continue; }
                if (!string.Equals(current, section, StringComparison.OrdinalIgnoreCase)) continue;
                sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), entry, StringComparison.OrdinalIgnoreCase))
                {
                    lines[i] = newLine;
                    Write(lines);
                    return;
                }
            }
            if (sectionEnd < 0)
            {
                int header = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
                if (header < 0) { lines.Add("[" + section + "]"); sectionEnd = lines.Count; }
                else sectionEnd = header + 1;
            }
            lines.Insert(sectionEnd, newLine);
            Write(lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(_fileName) ? new List<string>(File.ReadAllLines(_fileName)) : new List<string>();
        }

        private void Write(List<string> lines)
        {
            string dir = Path.GetDirectoryName(_fileName);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllLines(_fileName, lines.ToArray());
        }
    }
}
