/*
 * Carries the enable flags for the screen's text boxes and buttons to UIChanged subscribers. The
 * controller builds a fresh set for each state change instead of updating a shared one.
 */
using FileSystem.Replication.Server.Entities;
using System;

namespace FileSystem.Replication.Server.MyEventArguments
{
    public class MyUIEventArgs : EventArgs
    {
        #region Variables
        private UIEntities currentEntity;
        #endregion

        #region Properties
        public UIEntities CurrentUIEntities { get { return this.currentEntity; } set { this.currentEntity = value; } }
        #endregion

        #region Constructor
        public MyUIEventArgs(UIEntities submittedEntities)
        {
            this.CurrentUIEntities = submittedEntities;
        }
        #endregion
    }
}
