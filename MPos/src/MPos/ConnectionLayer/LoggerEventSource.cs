/*
 * Exposes five EventSource events, one per severity from Verbose to Critical, each writing the
 * message prefixed with the current thread's activity ID.
 */
using System.Diagnostics.Tracing;

namespace MPos.ConnectionLayer
{
    public class LoggerEventSource : EventSource
    {
        /// <summary>
        /// The ID in each Event attribute must match the ID passed to WriteEvent, since EventSource
        /// pairs methods with events by these IDs.
        /// </summary>
        [Event(1, Level = EventLevel.Verbose, Message = "DEBUG {0}")]
        public void Debug(string message)
        {
            // The activity ID is turned into text and joined to the message by a space, and the
            // result fills {0} in the Message template.
            WriteEvent(1, CurrentThreadActivityId.ToString() + " " + message);
        }
        [Event(2, Level = EventLevel.Informational, Message = "INFO {0}")]
        public void Info(string message)
        {
            WriteEvent(2, CurrentThreadActivityId.ToString() + " " + message);
        }

        [Event(3, Level = EventLevel.Warning, Message = "WARN {0}")]
        public void Warn(string message)
        {
            WriteEvent(3, CurrentThreadActivityId.ToString() + " " + message);
        }

        [Event(4, Level = EventLevel.Error, Message = "ERROR {0}")]
        public void Error(string message)
        {
            WriteEvent(4, CurrentThreadActivityId.ToString() + " " + message);
        }

        [Event(5, Level = EventLevel.Critical, Message = "CRITICAL {0}")]
        public void Critical(string message)
        {
            WriteEvent(5, CurrentThreadActivityId.ToString() + " " + message);
        }

    }
}
