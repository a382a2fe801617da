/*
 * Runs one copy job at a time on a BackgroundWorker and keeps the screen state in step with it. A
 * CopyStarted event from the shared IEvent starts the worker with the source and destination
 * paths. DoWork disables the inputs through UIChanged and hands the paths to IMasterServices.
 * RunWorkerCompleted re-enables the inputs, logs the outcome and marks the logger's worker flag
 * free. CopyStopped requests cancellation, and because the same worker instance is given to
 * MasterServices, its copy loops see that request and mark the run cancelled.
 */
using FileSystem.Replication.Server.Delegates;
using FileSystem.Replication.Server.Entities;
using FileSystem.Replication.Server.Forms;
using FileSystem.Replication.Server.Interfaces;
using FileSystem.Replication.Server.MyEventArguments;
using System;
using System.ComponentModel;
using System.IO;

namespace FileSystem.Replication.Server.Implementation
{
    public class Controller : IController
    {
        #region Variables
        private ILogger log = null;
        private IMasterServices services = null;
        private IEvent customEvent = null;
        /// <summary>
        /// Created in the constructor and shared with MasterServices. The same instance serves
        /// every run, so a new run can start only after the previous one has completed.
        /// </summary>
        private BackgroundWorker backgroundWorker = null;
        #endregion

        #region Properties
        public BackgroundWorker BackgroundWorker { get => backgroundWorker; set => backgroundWorker = value; }
        #endregion

        #region Constructor
        public Controller(ILogger submittedLog, IEvent submittedCustomEvent)
        {
            try
            {
                this.log = submittedLog;
                this.customEvent = submittedCustomEvent;
                // Events raised on this IEvent before these subscriptions are attached reach no
                // handler here.
                this.customEvent.CopyStarted += new MyDelegates.CopyStartedEventHandler(this.Controller_FileCopyStarted);
                this.customEvent.CopyStopped += new MyDelegates.CopyStoppedEventHandler(this.Controller_FileCopyStopped);
                this.customEvent.BackgroundWorkerChecked += new MyDelegates.BackgroundWorkerCheckedEventHandler(Controller_BackgroundWorkerChecked);
                this.BackgroundWorker = new BackgroundWorker();
                // Without this flag CancelAsync throws, so the stop handler would only log an
                // error.
                this.BackgroundWorker.WorkerSupportsCancellation = true;
                this.BackgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorker_DoWork);
                this.BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorker_RunWorkerCompleted);
                // Built after the worker exists so that MasterServices receives the same instance
                // whose CancellationPending it polls.
                this.services = new MasterServices(this.log, this.BackgroundWorker);

            }
            catch (Exception e)
            {
                // A failure part way through is only logged, which leaves the later steps, such as
                // the worker or the services, unset.
                log.LogM("Controller", e.ToString());
            }

        }

        private void Controller_BackgroundWorkerChecked(object sender, EventArgs e)
        {
            // The waiting dialog is disposed only once the completed handler has set the flag.
            // While a copy is active, this check does nothing.
            if (log.IsBackgroundWorkerFree)
            {
                log.WaitingDialog.Dispose();
            }
        }
        #endregion

        #region Routines
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread, so UIChanged subscribers receive this call off the UI
                // thread. Only Stop and Close stay enabled during a copy.
                UIEntities UIEntities = new UIEntities
                {
                    EnableBtnClose = true,
                    EnableBtnCopyFrom = false,
                    EnableBtnCopyTo = false,
                    EnableBtnStop = true,
                    EnableBtnStart = false,
                    EnableTxtCopyFrom = false,
                    EnableTxtCopyTo = false
                };
                MyUIEventArgs args = new MyUIEventArgs(UIEntities);
                this.customEvent.OnUIChanged(args);
                // The argument is whatever RunWorkerAsync was given. A value of another type
                // becomes null, so DoCopy throws, and that exception is caught and logged below.
                MyFileSystemEntities fileSystemEntities = e.Argument as MyFileSystemEntities;
                log.Log("Start Copying \n");
                this.DoCopy(fileSystemEntities, e);

            }
            catch (Exception ex)
            {
                // A caught exception leaves e.Result unset, so the completed handler reports the
                // run as failed.
                log.LogM("BackgroundWorker_DoWork", ex.ToString());
            }
        }
        /// <summary>
        /// The source path decides the method: an existing directory is copied recursively and an
        /// existing file is copied singly. If the path is neither, or is empty, e.Result stays null
        /// and the run is later reported as failed.
        /// </summary>
        public void DoCopy(MyFileSystemEntities arguments, DoWorkEventArgs e)
        {
            if (arguments == null)
            {
                throw new ArgumentNullException();
            }
            if (!string.IsNullOrEmpty(arguments.CopyFrom))
            {
                if (Directory.Exists(arguments.CopyFrom))
                {
                    e.Result = services.CopyDirectory(arguments, e);
                }
                else if (File.Exists(arguments.CopyFrom))
                {
                    e.Result = services.CopyFile(arguments);
                }
            }

        }
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancelled is true when CopyDirectory set e.Cancel after seeing the stop request.
                // Both branches restore the same idle screen state and free the worker flag, and
                // differ only in the logged message.
                if (e.Cancelled)
                {
                    UIEntities UIEntities = new UIEntities
                    {
                        EnableBtnClose = true,
                        EnableBtnCopyFrom = true,
                        EnableBtnCopyTo = true,
                        EnableBtnStop = false,
                        EnableBtnStart = true,
                        EnableTxtCopyFrom = true,
                        EnableTxtCopyTo = true
                    };
                    MyUIEventArgs args = new MyUIEventArgs(UIEntities);
                    this.customEvent.OnUIChanged(args);
                    log.Log("User cancels the Operation \n");
                    log.IsBackgroundWorkerFree = true;
                }
                else
                {
                    UIEntities UIEntities = new UIEntities
                    {
                        EnableBtnClose = true,
                        EnableBtnCopyFrom = true,
                        EnableBtnCopyTo = true,
                        EnableBtnStop = false,
                        EnableBtnStart = true,
                        EnableTxtCopyFrom = true,
                        EnableTxtCopyTo = true
                    };
                    MyUIEventArgs args = new MyUIEventArgs(UIEntities);
                    this.customEvent.OnUIChanged(args);
                    // Only a boxed true counts as success. False, or null when nothing was copied,
                    // logs a failure.
                    log.Log(true.Equals(e.Result) ? "Opearation completed \n" : "Operation failed \n");
                    log.IsBackgroundWorkerFree = true;
                }

            }
            catch (Exception ex)
            {
                log.LogM("backgroundWorker_RunWorkerCompleted", ex.ToString());
            }
        }
        private void Controller_FileCopyStopped(object sender, EventArgs e)
        {
            try
            {
                // Only sets CancellationPending, so the copy stops at the next file or
                // subdirectory check inside MasterServices rather than at once.
                this.BackgroundWorker.CancelAsync();
            }
            catch (Exception ex)
            {
                log.LogM("Controller_FileCopyStopped", ex.ToString());
            }
        }
        private void Controller_FileCopyStarted(object sender, MyFileSystemEventArgs e)
        {
            try
            {

                MyFileSystemEntities currentFileSystemEntities = e.MyCurrentFileSystemEntity;
                // All three checks must pass, or the request is dropped without a message.
                // RunWorkerAsync throws if a run is still active, and that exception is caught and
                // logged below.
                if (currentFileSystemEntities != null)
                {
                    if (!string.IsNullOrEmpty(currentFileSystemEntities.CopyFrom))
                    {
                        if (!string.IsNullOrEmpty(currentFileSystemEntities.CopyTo))
                        {
                            this.BackgroundWorker.RunWorkerAsync(currentFileSystemEntities);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                log.LogM("Controller_FileCopyStarted", ex.ToString());
            }
        }

        #endregion

    }
}
