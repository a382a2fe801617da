/*
 * Copies a single file or a whole directory tree for the controller and reports success as a bool.
 * CopyDirectory copies the files of one level, then recurses into each subdirectory with a new
 * source and destination pair. Between items it polls the BackgroundWorker shared with Controller,
 * so a stop request ends the walk and marks the DoWorkEventArgs cancelled. Missing arguments throw
 * before any copying starts, while file-system errors are logged and turned into false.
 */
using FileSystem.Replication.Server.Delegates;
using FileSystem.Replication.Server.Entities;
using FileSystem.Replication.Server.Forms;
using FileSystem.Replication.Server.Interfaces;
using FileSystem.Replication.Server.MyEventArguments;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace FileSystem.Replication.Server.Implementation
{
    public class MasterServices : IMasterServices
    {
        private ILogger log = null;
        private BackgroundWorker backgroundWorker = null;

        /// <summary>
        /// The worker passed here must be the one running the copy, because its CancellationPending
        /// is what the loops read.
        /// </summary>
        public MasterServices(ILogger submittedLog, BackgroundWorker submittedBackgroundWorker)
        {
            this.log = submittedLog;
            this.backgroundWorker = submittedBackgroundWorker;
        }
        /// <summary>
        /// Returns false when the source file does not exist or the copy throws. An existing
        /// destination file is overwritten.
        /// </summary>
        public bool CopyFile(MyFileSystemEntities submittedEntities)
        {
            if (submittedEntities == null)
            {
                throw new ArgumentNullException();
            }
            if (string.IsNullOrEmpty(submittedEntities.CopyFrom))
            {
                throw new ArgumentNullException();
            }
            if (string.IsNullOrEmpty(submittedEntities.CopyTo))
            {
                throw new ArgumentNullException();
            }

            try
            {
                if (File.Exists(submittedEntities.CopyFrom))
                {
                    var _destinationFile = Directory.Exists(submittedEntities.CopyTo) ? Path.Combine(submittedEntities.CopyTo, Path.GetFileName(submittedEntities.CopyFrom)) : submittedEntities.CopyTo;
                    log.Log("Coping  file : " + "\n\n" + " Source :" + submittedEntities.CopyFrom + "\n" + " Destination :" + _destinationFile + "\n");
                    File.Copy(submittedEntities.CopyFrom, _destinationFile, true);
                    return true;
                }
                return false;

            }
            catch (Exception e)
            {
                log.LogM("CopyFile", e.ToString());
                return false;
            }

        }
        /// <summary>
        /// The three argument checks throw outside the try, so they reach the caller instead of
        /// being logged here.
        /// </summary>
        public bool CopyDirectory(MyFileSystemEntities submittedEntities, DoWorkEventArgs e)
        {
            if (submittedEntities == null)
            {
                throw new ArgumentNullException();
            }
            if (string.IsNullOrEmpty(submittedEntities.CopyFrom))
            {
                throw new ArgumentNullException();
            }
            if (string.IsNullOrEmpty(submittedEntities.CopyTo))
            {
                throw new ArgumentNullException();
            }
            try
            {
                var _sourceDirectory = new DirectoryInfo(submittedEntities.CopyFrom);
                var _destinationDirectory = new DirectoryInfo(submittedEntities.CopyTo);
                // Creates the destination directory when it is missing, so each recursive call can
                // write into its own new level.
                if (!_destinationDirectory.Exists)
                {
                    _destinationDirectory.Create();
                }
                foreach (var _currentFileInQuestion in _sourceDirectory.GetFiles())
                {
                    if (this.backgroundWorker != null)
                    {
                        // Checked before each file. On a stop request the loop ends and leaves the
                        // files already copied in place, and e.Cancel makes the worker report the
                        // run as cancelled.
                        if (this.backgroundWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            break;
                        }
                        log.Log("Coping  file : " + "\n\n" + " Source :" + _currentFileInQuestion.FullName + "\n" + " Destination :" + Path.Combine(_destinationDirectory.FullName, _currentFileInQuestion.Name) + "\n");
                        _currentFileInQuestion.CopyTo(Path.Combine(_destinationDirectory.FullName, _currentFileInQuestion.Name), true);
                    }
                }
                foreach (var _currentDirectoryInQuestion in _sourceDirectory.GetDirectories())
                {
                    if (this.backgroundWorker != null)
                    {
                        // The same check guards each subdirectory, so after a stop inside a
                        // recursive call this loop also ends at its next pass.
                        if (this.backgroundWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            break;
                        }

                        if (!_currentDirectoryInQuestion.Exists)
                        {
                            log.Log("Directory Created :" + _currentDirectoryInQuestion + "\n");
                            _currentDirectoryInQuestion.Create();
                        }

                        // For source C:\src and destination D:\dst, the subdirectory C:\src\docs
                        // is copied to D:\dst\docs.
                        var _currentSubDirectory = new MyFileSystemEntities
                        {
                            CopyFrom = _currentDirectoryInQuestion.FullName,
                            CopyTo = Path.Combine(_destinationDirectory.FullName, _currentDirectoryInQuestion.Name)
                        };
                        bool _status = this.CopyDirectory(_currentSubDirectory, e);
                        // A failure anywhere below stops the remaining sibling directories and
                        // passes false up to the top call.
                        if (!_status)
                        {
                            return false;
                        }
                    }

                }
                // Also reached after a cancellation break, so a cancelled run returns true. The
                // controller relies on Cancelled rather than on this value.
                return true;
            }
            catch (Exception ex)
            {
                log.LogM("CopyDirectory", ex.ToString());
                return false;
            }

        }
    }
}
