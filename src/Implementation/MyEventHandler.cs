/*
 * Holds the four events that link the UI and the controller, using explicit add and remove
 * accessors that update each delegate field under its own lock. Each On method copies the current
 * delegate under that lock and invokes the copy outside it, on the caller's thread, with this
 * object as the sender. The lock objects are static, so all instances share them.
 */
using System;
using FileSystem.Replication.Server.Delegates;
using FileSystem.Replication.Server.Interfaces;
using FileSystem.Replication.Server.MyEventArguments;

namespace FileSystem.Replication.Server.Implementation
{
    public class MyEventHandler : IEvent
    {
        #region Variables
        /// <summary>
        /// Backing delegates for the explicit events, each null until a handler is attached.
        /// </summary>
        private MyDelegates.CopyStartedEventHandler copyStarted;
        private MyDelegates.CopyStoppedEventHandler copyStopped;
        private MyDelegates.BackgroundWorkerCheckedEventHandler backgroundWorkerChecked;
        private MyDelegates.UIChangedEventHandler uiChanged;
        #endregion

        #region Events
        /// <summary>
        /// Each event has its own lock, so adding a handler to one event never waits on another.
        /// </summary>
        private static Object syncLockCopyStarted = new Object();
        public event MyDelegates.CopyStartedEventHandler CopyStarted
        {
            add
            {
                lock (syncLockCopyStarted)
                {
                    copyStarted += value;
                }
            }
            remove
            {
                lock (syncLockCopyStarted)
                {
                    copyStarted -= value;
                }
            }
        }

        private static Object syncLockUIChanged = new Object();
        public event FileSystem.Replication.Server.Delegates.MyDelegates.UIChangedEventHandler UIChanged
        {
            add
            {
                lock (syncLockUIChanged)
                {
                    uiChanged += value;
                }
            }
            remove
            {
                lock (syncLockUIChanged)
                {
                    uiChanged -= value;
                }
            }
        }

        private static Object syncLockCopyStopped = new Object();
        public event MyDelegates.CopyStoppedEventHandler CopyStopped
        {
            add
            {
                lock (syncLockCopyStopped)
                {
                    copyStopped += value;
                }
            }
            remove
            {
                lock (syncLockCopyStopped)
                {
                    copyStopped -= value;
                }
            }
        }

        private static Object syncLockBackgroundWorkerChecked = new Object();
        public event MyDelegates.BackgroundWorkerCheckedEventHandler BackgroundWorkerChecked
        {
            add
            {
                lock (syncLockBackgroundWorkerChecked)
                {
                    backgroundWorkerChecked += value;
                }
            }
            remove
            {
                lock (syncLockBackgroundWorkerChecked)
                {
                    backgroundWorkerChecked -= value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Because only the snapshot is taken under the lock, a handler removed after that point
        /// can still be called once. A handler may also subscribe or unsubscribe during the call
        /// without blocking.
        /// </summary>
        public void OnCopyStarted(MyFileSystemEventArgs e)
        {
            MyDelegates.CopyStartedEventHandler handler;
            lock (syncLockCopyStarted)
            {
                handler = copyStarted;
            }
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Controller calls this from DoWork as well as from the completion handler, so subscribers
        /// may run on either thread.
        /// </summary>
        public void OnUIChanged(MyUIEventArgs e)
        {
            MyDelegates.UIChangedEventHandler handler;
            lock (syncLockUIChanged)
            {
                handler = uiChanged;
            }
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Reaches the controller's stop handler, which requests cancellation of the running
        /// worker.
        /// </summary>
        public void OnFileCopyStopped(EventArgs e)
        {
            MyDelegates.CopyStoppedEventHandler handler;
            lock (syncLockCopyStopped)
            {
                handler = copyStopped;
            }
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Reaches the controller, which disposes the waiting dialog only when the worker is free.
        /// </summary>
        public void OnBackgroundWorkerChecked(EventArgs e)
        {
            MyDelegates.BackgroundWorkerCheckedEventHandler handler;
            lock (syncLockBackgroundWorkerChecked)
            {
                handler = backgroundWorkerChecked;
            }
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
