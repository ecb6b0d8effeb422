/*
 * Reads and writes key=value lines grouped under [section] headers in SeoSystem.ini beside the
 * executable, with no caching, so each call rereads the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SeoSystem
{
    /// <summary>
    /// 读写程序目录下的ini配置文件
    /// </summary>
    class Ini
    {
        private string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SeoSystem.ini");

        /// <summary>
        /// A line starting with '[' switches the current section, and the first line in the
        /// matching section that begins with key= returns the rest of that line. A missing file,
        /// section or key gives an empty string, and indented keys are not found because lines are
        /// not trimmed.
        /// </summary>
        public string ReadValue(string section, string key)
        {
            if (!File.Exists(path)) return "";
            string current = "";
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.StartsWith("[")) current = line.Trim('[', ']');
                else if (current == section && line.StartsWith(key + "=")) return line.Substring(key.Length + 1);
            }
            return "";
        }

        /// <summary>
        /// Appends the header at the end if no line equals it exactly, then scans up to the next
        /// header. An existing key= line is removed and the new one is inserted at the same index;
        /// otherwise the new line goes just before the next section or at the end of the file.
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
            int i = lines.IndexOf("[" + section + "]");
            if (i < 0)
            {
                lines.Add("[" + section + "]");
                i = lines.Count - 1;
            }
            for (i++; i < lines.Count && !lines[i].StartsWith("["); i++)
            {
                if (lines[i].StartsWith(key + "="))
                {
                    lines.RemoveAt(i);
                    break;
                }
            }
            lines.Insert(i, key + "=" + value);
            File.WriteAllLines(path, lines.ToArray());
        }
    }
}
