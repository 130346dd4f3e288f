using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Reply.XamarinLibs.TasksHelpers
{
    /// <summary>
    /// Bridges an event-based completion to the Task of a TaskCompletionSource.
    /// </summary>
    public static class TaskCompletionSourceExtensions
    {
        /// <summary>
        /// Completes the task from the event's arguments: with their error, as cancelled, or with the
        /// result that getResult gives; then calls unregisterHandler to detach the event handler.
        /// </summary>
        public static void HandleCompletion<T>(this TaskCompletionSource<T> tcs, AsyncCompletedEventArgs e, Func<T> getResult, Action unregisterHandler)
        {
            if (e.UserState != null && e.UserState != tcs)
                return;
            try
            {
                if (e.Error != null)
                    tcs.TrySetException(e.Error);
                else if (e.Cancelled)
                    tcs.TrySetCanceled();
                else
                    tcs.TrySetResult(getResult());
            }
            catch (Exception ex)
            {
                tcs.TrySetException(ex);
            }
            finally
            {
                unregisterHandler?.Invoke();
            }
        }
    }
}
