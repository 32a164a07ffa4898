/*
 * Builds the NLog configuration for a log file and a colored console, both with the same
 * pipe-separated layout. It also records the file path in static state so the log can be read back
 * later. InitializeConfig must run before LogFileName is read; until then the name is null.
 * EnableVerboseLogging and DisableVerboseLogging later widen or narrow the levels on every rule of
 * the active LogManager configuration, so that configuration must already be set.
 */
using NLog;
using NLog.Config;
using NLog.Conditions;
using NLog.Targets;
using System.Text;

namespace Jallanor.CoreServices.Logging
{
    public static class LoggerManager
    {
        private static string logFileName;

        public static string LogFileName => logFileName;

        public static LoggingConfiguration InitializeConfig(bool verbose, string logFilePath)
        {
            // Stored first, since FileName below reads it back through LogFileName.
            logFileName = logFilePath;

            var config = new NLog.Config.LoggingConfiguration();

            // Starts a fresh file on each run; above about 52 MB it is archived, keeping at most
            // one archive. Fields are joined with '|' as date, level, logger, message, exception,
            // so a message or exception holding '|' adds fields.
            var logfile = new FileTarget("logfile")
            {
                ArchiveAboveSize = 52000000,
                MaxArchiveFiles = 1,
                FileName = LogFileName,
                DeleteOldFileOnStartup = true,
                EnableFileDelete = true,
                Encoding = Encoding.UTF8,
                Layout = "${longdate}|${level:uppercase=true}|${logger}|${message}|${exception:format=toString,Data:maxInnerExceptionLevel=10}"
            };

            // In verbose mode the file gets Trace and up; otherwise Info and up.
            if (verbose)
                config.AddRule(LogLevel.Trace, LogLevel.Fatal, logfile);
            else
                config.AddRule(LogLevel.Info, LogLevel.Fatal, logfile);

            var errorHighlightRuleForConsole = new ConsoleRowHighlightingRule()
            {
                Condition = ConditionParser.ParseExpression("level == LogLevel.Error"),
                ForegroundColor = ConsoleOutputColor.Magenta,
            };
            var warnHighlightRuleForConsole = new ConsoleRowHighlightingRule()
            {
                Condition = ConditionParser.ParseExpression("level == LogLevel.Warn"),
                ForegroundColor = ConsoleOutputColor.Yellow,
            };

            var logConsole = new ColoredConsoleTarget("logconsole")
            {
                UseDefaultRowHighlightingRules = true,
                Encoding = Encoding.UTF8,
                Layout = "${longdate}|${level:uppercase=true}|${logger}|${message}|${exception:format=toString,Data:maxInnerExceptionLevel=10}"
            };

            // Trace and Debug row colors are added only here, because those levels reach the
            // console only in verbose mode.
            if (verbose)
            {
                var debugHighlightRuleForConsole = new ConsoleRowHighlightingRule()
                {
                    Condition = ConditionParser.ParseExpression("level == LogLevel.Debug"),
                    ForegroundColor = ConsoleOutputColor.Black,
                    BackgroundColor = ConsoleOutputColor.Green
                };

                var traceHighlightRuleForConsole = new ConsoleRowHighlightingRule()
                {
                    Condition = ConditionParser.ParseExpression("level == LogLevel.Trace"),
                    ForegroundColor = ConsoleOutputColor.Black,
                    BackgroundColor = ConsoleOutputColor.Cyan,
                };

                logConsole.RowHighlightingRules.Add(traceHighlightRuleForConsole);
                logConsole.RowHighlightingRules.Add(debugHighlightRuleForConsole);

                config.AddRule(LogLevel.Trace, LogLevel.Fatal, logConsole);
            }
            else
                config.AddRule(LogLevel.Info, LogLevel.Fatal, logConsole);

            // Error and Warn colors apply in both modes.
            logConsole.RowHighlightingRules.Add(errorHighlightRuleForConsole);
            logConsole.RowHighlightingRules.Add(warnHighlightRuleForConsole);

            return config;
        }

        public static void EnableVerboseLogging()
        {
            // Every rule is changed, file and console alike. ReconfigExistingLoggers makes loggers
            // that already exist pick up the new levels.
            foreach (var rule in LogManager.Configuration.LoggingRules)
            {
                rule.EnableLoggingForLevel(LogLevel.Debug);
                rule.EnableLoggingForLevel(LogLevel.Trace);
            }
            LogManager.ReconfigExistingLoggers();
        }

        public static void DisableVerboseLogging()
        {
            // Leaves Info and up on each rule, whichever mode InitializeConfig used.
            foreach (var rule in LogManager.Configuration.LoggingRules)
            {
                rule.DisableLoggingForLevel(LogLevel.Debug);
                rule.DisableLoggingForLevel(LogLevel.Trace);
            }

            LogManager.ReconfigExistingLoggers();

        }

    }
}
