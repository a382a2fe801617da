/*
 * Event data for a copy start. It carries a MyFileSystemEntities with the source and destination
 * paths read from the form, and stores the instance exactly as given, with no copy and no null
 * check.
 */
using FileSystem.Replication.Server.Entities;
using System;

namespace FileSystem.Replication.Server.MyEventArguments
{
    public class MyFileSystemEventArgs : EventArgs
    {
        #region Variables
        private MyFileSystemEntities currentEntity;
        #endregion

        #region Properties
        public MyFileSystemEntities MyCurrentFileSystemEntity { get { return this.currentEntity; } set { this.currentEntity = value; } }
        #endregion

        #region Constructor
        public MyFileSystemEventArgs(MyFileSystemEntities submittedEntities)
        {
            this.MyCurrentFileSystemEntity = submittedEntities;
        }
        #endregion
    }
}
