using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace ZenviLor.Persistents
{
    /// <supersummary>
    /// Factory class to create a periodic task with lots of options to
    /// customize behavior, as well as control processing for the periodic action
    /// delegate that is fired at every interval
    /// </supersummary>
    public static class PeriodicTaskFactory
    {
        /// <summary>
        /// Starts a periodic task and returns synchronously with a reference to the running Task.
        /// </summary>
        /// <param name="action">Task to run</param>
        /// <param name="intervalInMilliseconds">Repeat this task every interval. If not specified, task will execute once.</param>
        /// <param name="delayInMilliseconds">Optional - time in milliseconds to wait before executing the first time.</param>
        /// <param name="duration">Optional - If specified, the task will end after this amount of time</param>
        /// <param name="maxIterations">Optional - If specified, the task will end after max number of iterations</param>
        /// <param name="synchronous">true to make task run synchronously; the wait interval will happen after the action is run</param>
        /// <param name="cancelToken">Optional - Use to cancel the task at some external time</param>
        /// <param name="periodicTaskCreationOptions">Optional - Use to set options such as TaskCreationOptions.LongRunning</param>
        /// <returns>Reference to the executing task</returns>
        public static Task Start(Action action,
                                 int intervalInMilliseconds = Timeout.Infinite,
                                 int delayInMilliseconds = 0,
                                 int duration = Timeout.Infinite,
                                 int maxIterations = -1,
                                 bool synchronous = false,
                                 CancellationToken cancelToken = new CancellationToken(),
                                 TaskCreationOptions periodicTaskCreationOptions = TaskCreationOptions.None)
        {
            var stopWatch = new Stopwatch();

            Action wrapperAction = () =>
            {
                CheckIfCancelled(cancelToken);
                action();
            };

            Action mainAction = () =>
            {
                MainPeriodicTaskAction(intervalInMilliseconds, delayInMilliseconds, duration, maxIterations, cancelToken, stopWatch, synchronous, wrapperAction, periodicTaskCreationOptions);
            };

            // LongRunning gives the blocking loop its own thread. The children are attached to
            // this outer task, so it finishes only after the last run does.
            return Task.Factory.StartNew(
                mainAction,
                cancelToken,
                TaskCreationOptions.LongRunning,
                TaskScheduler.Current);
        }

        private static void MainPeriodicTaskAction(int intervalInMilliseconds, int delayInMilliseconds, int duration,
            int maxIterations, CancellationToken cancelToken, Stopwatch stopWatch, bool synchronous,
            Action wrapperAction, TaskCreationOptions periodicTaskCreationOptions)
        {
            // Children are always attached to the outer task, whatever options the caller passes.
            var periodicTaskCreationOptionsLocal = TaskCreationOptions.AttachedToParent | periodicTaskCreationOptions;

            CheckIfCancelled(cancelToken);

            if (delayInMilliseconds > 0)
                Thread.Sleep(delayInMilliseconds);

            // With maxIterations 0 the action never runs, though the delay still happens.
            if (maxIterations == 0)
                return;

            var currentIteration = 0;

            using (var resetEvent = new ManualResetEventSlim(false))
            {
                do
                {
                    CheckIfCancelled(cancelToken);

                    var child = Task.Factory.StartNew(
                        wrapperAction,
                        cancelToken,
                        periodicTaskCreationOptionsLocal,
                        TaskScheduler.Current);

                    // In synchronous mode the next wait starts only after the action ends, and the
                    // action's run time counts toward duration. Exceptions from the action are
                    // dropped here.
                    if (synchronous)
                    {
                        stopWatch.Start();
                        try
                        {
                            child.Wait(cancelToken);
                        }
                        catch
                        {
                        }
                        stopWatch.Stop();
                    }

                    // An infinite interval means exactly one run.
                    if (intervalInMilliseconds == Timeout.Infinite)
                        break;

                    currentIteration++;
                    // For example, maxIterations 3 runs the action three times, with no wait after
                    // the third run.
                    if (maxIterations > 0 && currentIteration >= maxIterations)
                        break;

                    try
                    {
                        stopWatch.Start();
                        // The event is never set, so this acts as a cancellable sleep.
                        // Cancellation throws OperationCanceledException and ends the task.
                        resetEvent.Wait(intervalInMilliseconds, cancelToken);
                        stopWatch.Stop();
                    }
                    finally
                    {
                        resetEvent.Reset();
                    }

                    // duration is compared with the stopwatch, which counts only the waits (plus
                    // the runs when synchronous); 0 or less means no limit. With interval 1000 and
                    // duration 3500 there are four runs, since the waits bring the total to 1000,
                    // 2000, 3000 and then 4000.
                    CheckIfCancelled(cancelToken);

                } while (duration <= 0 || stopWatch.ElapsedMilliseconds < duration);
            }
        }

        /// <summary>
        /// Throw an exception if a cancellation request has been made
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        private static void CheckIfCancelled(CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
        }
    }
}
