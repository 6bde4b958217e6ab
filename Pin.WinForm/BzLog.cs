/*
 * Sets up NLog in code from the static constructor, before the first log call. All messages from
 * Debug level up go to a file under the Log folder of the base directory. Each file is named by
 * level plus the time to the minute, so every level gets its own file and a new file starts each
 * minute. Trace writes at Debug level, and only when IsUseTrace is true.
 */
using System;
using System.Text;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;

namespace Pin.WinForm
{
    public static class BzLog
    {
        private static Logger logger;
        public static bool IsUseTrace = false;
        static BzLog()
        {
            var config = new LoggingConfiguration();
            //输出目标
            var fileTarget = new FileTarget();
            config.AddTarget("file", fileTarget);
            fileTarget.FileName = "${basedir}/Log/${level}${date:format=yyyyMMddHHmm}.txt";
            fileTarget.Layout = "${date:format=HH\\:mm\\:ss} ${message}";
            fileTarget.Encoding = Encoding.UTF8;
            //规则
            var rule1 = new LoggingRule("*", LogLevel.Debug, fileTarget);
            config.LoggingRules.Add(rule1);
            LogManager.Configuration = config;
            logger = LogManager.GetLogger("Example");
        }
        public static void Debug(string msg)
        {
            logger.Debug(msg);
        }

        public static void Trace(string msg)
        {
            if (IsUseTrace)
            {
                logger.Debug(msg);
            }
        }

        public static void Error(string msg, Exception ex)
        {

            // The stack trace is added straight after msg with no separator, and the exception's
            // message is not written.
            string sMsg = msg + ex.StackTrace;

            logger.Error(sMsg);
        }
        public static void Fatal(string msg)
        {
            logger.Fatal(msg);
        }
        public static void Info(string msg)
        {
            logger.Info(msg);
        }
        public static void Warn(string msg)
        {
            logger.Warn(msg);
        }
    }
}
