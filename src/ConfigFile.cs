/*
 * Reads and writes single settings in a UTF-8 text file of key=value lines, through the one shared
 * instance whose fileName must be set before any use. Each read and each write opens the whole
 * file again, so nothing is cached. A write replaces only the first line for its key and keeps
 * every other line in its place.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DigitalClockMini
{
    /// <summary>
    /// 配置文件：纯文本的 Key=Value 行（UTF-8）。每次写入立即保存，保留其他键。
    /// </summary>
    public class ConfigFile
    {
        public static readonly ConfigFile Instanse = new ConfigFile();

        public string fileName;

        /// <summary>
        /// A key that is absent, or a file that is absent, reads as null.
        /// </summary>
        public string this[string key]
        {
            get
            {
                if (!File.Exists(fileName))
                    return null;
                foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
                {
                    // The "=" in the match stops key Play from matching a line Player=2. When a
                    // key appears twice, the earlier line wins.
                    if (line.StartsWith(key + "="))
                        return line.Substring(key.Length + 1);
                }
                return null;
            }
            set
            {
                List<string> lines = new List<string>();
                if (File.Exists(fileName))
                    lines.AddRange(File.ReadAllLines(fileName, Encoding.UTF8));
                int index = lines.FindIndex(line => line.StartsWith(key + "="));
                if (index < 0)
                    lines.Add(key + "=" + value);
                else
                    lines[index] = key + "=" + value;
                File.WriteAllLines(fileName, lines, Encoding.UTF8);
            }
        }
    }
}
