using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace MPos.ConnectionLayer.Common
{
    public static class AsyncHelpers
    {
        /// <summary>
        /// Runs an async method to completion on the calling thread: its continuations come back to
        /// this thread, which runs them until the task has ended; its exception is rethrown here.
        /// </summary>
        public static void RunSync(Func<Task> func)
        {
            var previous = SynchronizationContext.Current;
            var context = new LoopSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                Task task = func();
                context.RunUntil(task);
                task.GetAwaiter().GetResult();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        private sealed class LoopSynchronizationContext : SynchronizationContext
        {
            private readonly Queue<Action> queue = new Queue<Action>();
            private bool done;

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (queue)
                {
                    if (!done)
                    {
                        queue.Enqueue(() => d(state));
                        Monitor.Pulse(queue);
                        return;
                    }
                }
                // posted after the loop has ended (e.g. by a fire-and-forget continuation)
                ThreadPool.QueueUserWorkItem(_ => d(state));
            }

            public void RunUntil(Task task)
            {
                task.ContinueWith(_ => { lock (queue) { done = true; Monitor.Pulse(queue); } }, TaskScheduler.Default);
                while (true)
                {
                    Action next;
                    lock (queue)
                    {
                        while (queue.Count == 0 && !done)
                            Monitor.Wait(queue);
                        if (queue.Count == 0)
                            return;
                        next = queue.Dequeue();
                    }
                    next();
                }
            }
        }
    }
}
