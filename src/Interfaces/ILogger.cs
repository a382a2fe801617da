/*
 * Writes log messages and carries the worker-free flag and the waiting dialog, which the
 * controller checks and disposes.
 */
using System.Windows.Forms;
using FileSystem.Replication.Server.Forms;

namespace FileSystem.Replication.Server.Interfaces
{
    public interface ILogger
    {
        bool IsBackgroundWorkerFree { get; set; }
        WaitingDialogue WaitingDialog { get; set; }
        void Log(string submittedMsg);
        void LogM(string submttedMethodName, string submittedMsg);
    }
}
