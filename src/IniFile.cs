/*
 * Keeps settings in a text file of [SECTION] headers and KEY=VALUE lines, and reads or rewrites
 * the whole file on every call. A write replaces the first matching key in the first matching
 * section. Otherwise it adds the key at the end of that section, before any trailing blank lines,
 * or adds a new section at the end of the file. A read returns the trimmed text after the first
 * '='.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ini
{
    /// <summary>
    /// Reads and writes one key of an .ini file ([SECTION] lines, then KEY=VALUE lines) in managed
    /// code. Section and key names match without regard to case; a missing key reads as "".
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            // A missing file starts as an empty list, so the first write creates it.
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int sec = -1, end = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string l = lines[i].Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                {
                    // The next header ends the matched section, and end marks where a new key is
                    // inserted.
                    if (sec >= 0) { end = i; break; }
                    if (string.Equals(l.Substring(1, l.Length - 2), Section, StringComparison.OrdinalIgnoreCase))
                        sec = i;
                }
                else if (sec >= 0 && KeyOf(l, Key))
                {
                    lines[i] = Key + "=" + Value;
                    File.WriteAllLines(path, lines.ToArray());
                    return;
                }
            }
            if (sec < 0)
            {
                lines.Add("[" + Section + "]");
                sec = lines.Count - 1;
                end = lines.Count;
            }
            while (end > sec + 1 && lines[end - 1].Trim() == "")
                end--;
            lines.Insert(end, Key + "=" + Value);
            File.WriteAllLines(path, lines.ToArray());
        }

        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            bool insec = false;
            foreach (string line in File.ReadAllLines(path))
            {
                string l = line.Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                    insec = string.Equals(l.Substring(1, l.Length - 2), Section, StringComparison.OrdinalIgnoreCase);
                else if (insec && KeyOf(l, Key))
                    return l.Substring(l.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        private static bool KeyOf(string line, string Key)
        {
            int eq = line.IndexOf('=');
            // eq > 0 rejects lines without '=' and lines that begin with it; spaces around the key
            // are ignored.
            return eq > 0 && string.Equals(line.Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
