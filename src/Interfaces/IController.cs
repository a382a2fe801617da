/*
 * Exposes the controller's background worker and the copy routine that chooses between a file copy
 * and a directory copy.
 */
using FileSystem.Replication.Server.Entities;
using System.ComponentModel;

namespace FileSystem.Replication.Server.Interfaces
{
    public interface IController
    {
        BackgroundWorker BackgroundWorker { get; set; }

        void DoCopy(MyFileSystemEntities arguments, DoWorkEventArgs e);
    }
}
