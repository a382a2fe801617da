/*
 * Declares the handler signatures for the copy start, copy stop, background-worker check and
 * UI-change events that the forms raise and handle.
 */
using FileSystem.Replication.Server.MyEventArguments;
using System;

namespace FileSystem.Replication.Server.Delegates
{
    public class MyDelegates
    {
        public delegate void CopyStartedEventHandler(object sender, MyFileSystemEventArgs e);
        public delegate void CopyStoppedEventHandler(object sender, EventArgs e);
        public delegate void BackgroundWorkerCheckedEventHandler(object sender, EventArgs e);
        public delegate void UIChangedEventHandler(object sender, MyUIEventArgs e);
    }
}
