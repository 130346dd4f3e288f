/*
 * Wraps one shared LoggerEventSource so each Logger instance prefixes messages with its own tag
 * and then forwards them at the matching severity.
 */
using System;
using System.Diagnostics.Tracing;

namespace MPos.ConnectionLayer
{
    public class Logger
    {

        /// <summary>
        /// Static, so every Logger shares one event source, created by the first constructor that
        /// finds it unset.
        /// </summary>
        private static LoggerEventSource logger;
        private String logTag;

        public Logger(String logTag)
        {
            if (logger == null)
            {
                logger = new LoggerEventSource();
            }
            this.logTag = logTag;
        }

        public LoggerEventSource getLoggerEventSource()
        {
            return logger;
        }

        public void info(String message)
        {
            // Tag and message are joined by one space, so tag "Pay" and message "ok" give "Pay
            // ok".
            logger.Info(this.logTag + " " + message);
        }
        public void debug(String message)
        {
            logger.Debug(this.logTag + " " + message);
        }
        public void warn(String message)
        {
            logger.Warn(this.logTag + " " + message);
        }
        public void error(String message)
        {
            logger.Error(this.logTag + " " + message);
        }
        public void critical(String message)
        {
            logger.Critical(this.logTag + " " + message);
        }




    }
}
