/*
 * Each read or write reloads the whole file into a list of lines and finds the key with FindKey; a
 * write then saves the full list back. Nothing is cached between calls, so a later call sees
 * changes made to the file in between, and comments and blank lines are kept.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TaldaZo.Util
{
    /// <summary>
    /// Reads and writes an ini file in managed code. A missing file, section or key reads as "";
    /// a write creates whatever is missing.
    /// </summary>
    public class IniFileUtil
    {
        private string path;

        public IniFileUtil(string path)
        {
            this.path = path;
        }

        public string IniReadValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            // The value is everything after the first '=', trimmed: "port = 78=9" reads as "78=9".
            return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index >= 0) {
                // The replaced line is written as key=value with no spaces, whatever spacing it
                // had before.
                lines[index] = key + "=" + value;
            } else {
                // A new key goes at the end of the first matching section, just before the next
                // header, or under a new header appended to the file.
                int start = lines.FindIndex(l => l.Trim() == "[" + section + "]");
                if (start < 0) {
                    lines.Add("[" + section + "]");
                    start = lines.Count - 1;
                }
                int end = start + 1;
                while (end < lines.Count && !lines[end].Trim().StartsWith("[")) {
                    end++;
                }
                lines.Insert(end, key + "=" + value);
            }
            // The whole file is rewritten as UTF-8, with a newline after every line.
            File.WriteAllLines(path, lines, Encoding.UTF8);
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        private int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++) {
                string line = lines[i].Trim();
                if (line.StartsWith("[")) {
                    // Any header line switches the state, so only lines between [section] and the
                    // next header are searched; lines before the first header never match, and a
                    // repeated header matches again.
                    inSection = line == "[" + section + "]";
                } else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key) {
                    return i;
                }
            }
            return -1;
        }
    }
}
