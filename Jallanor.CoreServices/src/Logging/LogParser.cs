using Jallanor.CoreServices.Abstractions.Logging;
using System;
using System.Collections.Generic;
using System.Text;

namespace Jallanor.CoreServices.Logging
{
    /// <summary>
    /// Reads back the file written with LoggerManager's layout as structured entries.
    /// </summary>
    public class LogParser : ILogParser
    {
        /// <summary>
        /// FileShare.ReadWrite lets reading go on while NLog still has the file open for writing. A
        /// missing file yields no lines.
        /// </summary>
        private string[] WriteSafeReadAllLines(string path)
        {
            if (!System.IO.File.Exists(path))
                return Array.Empty<string>();

            using (var fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            using (var sr = new System.IO.StreamReader(fs, Encoding.UTF8))
            {
                var lines = new List<string>();

                while (!sr.EndOfStream)
                    lines.Add(sr.ReadLine());

                return lines.ToArray();
            }
        }

        /// <summary>
        /// Needs InitializeConfig to have run first, otherwise the path is null.
        /// </summary>
        public IEnumerable<Abstractions.Logging.Log> Parse()
        {
            var path = LoggerManager.LogFileName;

            var logContents = WriteSafeReadAllLines(path);

            var logs = new List<Abstractions.Logging.Log>();

            Abstractions.Logging.Log log = null;

            foreach (var content in logContents)
            {
                try
                {
                    var splitted = content.Split('|');

                    // Lines that do not start with a date and four more fields are continuation
                    // lines, such as stack traces, and are joined to the previous entry.
                    if ((splitted.Length < 5 || !DateTime.TryParse(splitted[0], out _)) && log != null)
                    {
                        //write missing part of log to previus log detail.
                        log.Exception.AppendLine(content);

                        continue;
                    }

                    // A malformed first line has no previous entry; the parse fails and the catch
                    // skips it.
                    var dateTime = DateTime.Parse(splitted[0]);

                    log = new Abstractions.Logging.Log
                    {
                        DateTime = dateTime,
                        Level = splitted[1],
                        LoggerName = splitted[2],
                        // A message may hold '|' itself; the exception is the last field.
                        Message = string.Join('|', splitted[3..^1]),
                        Exception = new StringBuilder(splitted[^1]),
                    };

                    logs.Add(log);
                }
                catch
                { 
                }
            }

            return logs;
        }
    }
}
