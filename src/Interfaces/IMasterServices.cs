/*
 * Copy operations that return true on success. The directory copy also reads cancellation and
 * marks the given work arguments.
 */
using FileSystem.Replication.Server.Entities;
using System.ComponentModel;

namespace FileSystem.Replication.Server.Interfaces
{
    public interface IMasterServices
    {
        bool CopyFile(MyFileSystemEntities submittedEntities);


        bool CopyDirectory(MyFileSystemEntities submittedEntities, DoWorkEventArgs e);
    }
}
