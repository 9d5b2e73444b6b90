/*
 * Tracks one optional reminder time and raises events when it is set, reached or cleared. Setting
 * a future time starts a polling thread that checks the clock about once a second. Setting null or
 * a past time clears the reminder instead. When the time is reached, the reached event fires and
 * the reminder is then cleared through the property, which ends polling.
 */
using System;
using System.Threading;

namespace Solterix.TrayBuddy.App
{
    class Schedular
    {
        internal event EventHandler RemindDateTimeSet;
        internal event EventHandler RemindDateTimeReached;
        internal event EventHandler RemindDateTimeCleared;

        DateTime? reminderDateTime;

        /// <summary>
        /// Once Stop sets this flag it is never reset. Every polling thread, including any started
        /// later, leaves its loop at its next check.
        /// </summary>
        bool stop;

        // Taken by every polling thread around its check, so one reminder is reached only once.
        readonly object checkLock = new object();

        internal Schedular() { }

        internal DateTime? ReminderDateTime
        {
            get { return reminderDateTime; }

            set
            {
                if(value != null)
                {
                    if(DateTime.Now >= value)
                    {
                        OnRemindDateTimeCleared();
                        return;
                    }

                    reminderDateTime = value;

                    OnRemindDateTimeSet();

                    // Each future value starts another thread, and earlier threads keep polling
                    // the same shared field. These are foreground threads, so one keeps the
                    // process alive until the reminder clears or Stop is called.
                    Thread t = new Thread(new ThreadStart(CheckTime));
                    t.Start();
                }
                else
                {
                    OnRemindDateTimeCleared();
                }
            }
        }

        internal void Stop()
        {
            stop = true;
        }

        private void OnRemindDateTimeSet()
        {
            if(RemindDateTimeSet != null)
                RemindDateTimeSet(this, new EventArgs());
        }

        private void OnRemindDateTimeReached()
        {
            if(RemindDateTimeReached != null)
                RemindDateTimeReached(this, new EventArgs());

            // Clearing through the property raises RemindDateTimeCleared and nulls the field, so
            // every polling loop's condition fails on its next pass.
            ReminderDateTime = null;
        }

        private void OnRemindDateTimeCleared()
        {
            reminderDateTime = null;

            if (RemindDateTimeCleared != null)
                RemindDateTimeCleared(this, new EventArgs());
        }

        private void CheckTime()
        {
            while (ReminderDateTime != null && !stop)
            {
                try
                {
                    DateTime curTime = DateTime.Now;

                    lock (checkLock)
                    {
                        // This lifted comparison is false when another thread has already cleared
                        // the field, so no second reached event fires. Reached and cleared events
                        // raised from here run on the polling thread, not on the caller's thread.
                        if (curTime >= reminderDateTime)
                        {
                            // With no reached handler attached, the reminder is neither raised nor
                            // cleared, so polling goes on past the time.
                            if (RemindDateTimeReached != null)
                            {
                                OnRemindDateTimeReached();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception during the check clears the reminder, which ends this loop.
                    OnRemindDateTimeCleared();
                }

                Thread.Sleep(1000);
            }
        }
    }    
}
