/*
 * Four events with matching raise methods. A component raises an event by calling its On method,
 * and every subscriber gets that call with the raising object as sender.
 */
using FileSystem.Replication.Server.Delegates;
using FileSystem.Replication.Server.MyEventArguments;
using System;

namespace FileSystem.Replication.Server.Interfaces
{
    public interface IEvent
    {
        event MyDelegates.CopyStartedEventHandler CopyStarted;
        event MyDelegates.CopyStoppedEventHandler CopyStopped;
        event MyDelegates.UIChangedEventHandler UIChanged;
        event MyDelegates.BackgroundWorkerCheckedEventHandler BackgroundWorkerChecked;

        void OnBackgroundWorkerChecked(EventArgs e);
        void OnUIChanged(MyUIEventArgs e);
        void OnFileCopyStopped(EventArgs e);
        void OnCopyStarted(MyFileSystemEventArgs e);
    }
}
