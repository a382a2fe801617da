/*
 * Main window that takes a source and a destination path and raises copy start and stop events on
 * a shared IEvent object. It shows log text and button states that come back to it through that
 * object. The constructor subscribes to UIChanged before it builds the Controller, and it passes
 * the Controller both the form (as ILogger) and the event object. Log and the UI-change handler
 * check InvokeRequired and re-enter through Invoke, because they may be called off the UI thread.
 * Closing while the controller's worker is busy requests a stop and then blocks in a modal
 * WaitingDialogue.
 */
using FileSystem.Replication.Server.Delegates;
using FileSystem.Replication.Server.Entities;
using FileSystem.Replication.Server.Implementation;
using FileSystem.Replication.Server.Interfaces;
using FileSystem.Replication.Server.MyEventArguments;
using System;
using System.Windows.Forms;

namespace FileSystem.Replication.Server.Forms
{
    public partial class MainForm : Form, ILogger
    {
        #region Variables
        private IEvent customEvent = null;
        private IController controller = null;
        #endregion

        #region Properties
        /// <summary>
        /// This form only sets this to false, and only when it closes during a busy copy. The tests
        /// treat true as the sign that the copy has ended.
        /// </summary>
        public bool IsBackgroundWorkerFree { get; set; }
        public WaitingDialogue WaitingDialog { get; set; }
        #endregion

        #region Constructor
        public MainForm()
        {
            InitializeComponent();
            this.customEvent = new MyEventHandler();
            this.customEvent.UIChanged += new MyDelegates.UIChangedEventHandler(this.MainForm_UIChanged);
            this.controller = new Controller(this, this.customEvent);
        }
        #endregion

        #region Routines
        public void Log(string submittedMsg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(this.Log), submittedMsg);
            }
            else
            {
                // The text is turned into LF first, so the second replace cannot double an
                // existing CR. For example, "a\r\nb\n" becomes "a\nb\n" and then "a\r\nb\r\n" on
                // Windows.
                this.txtMessages.AppendText(submittedMsg.Replace("\r\n", "\n").Replace("\n", Environment.NewLine));
            }
        }
        public void LogM(string submttedMethodName, string submittedMsg)
        {
            // Adds a trailing "\n", which Log turns into Environment.NewLine. For example,
            // LogM("CopyDirectory", ex.ToString()) logs "CopyDirectory : System.IO...." as one
            // line.
            this.Log(submttedMethodName + " : " + submittedMsg + "\n");
        }
        private void MainForm_UIChanged(object sender, MyUIEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run this same handler
                // with the same arguments.
                this.Invoke(new MyDelegates.UIChangedEventHandler(this.MainForm_UIChanged), sender, e);
            }
            else
            {
                UIEntities UIEntities = e.CurrentUIEntities;
                this.txtCopyFrom.Enabled = UIEntities.EnableTxtCopyFrom;
                this.txtCopyTo.Enabled = UIEntities.EnableTxtCopyTo;
                this.btnStart.Enabled = UIEntities.EnableBtnStart;
                this.btnStop.Enabled = UIEntities.EnableBtnStop;
                this.btnClose.Enabled = UIEntities.EnableBtnClose;
                this.btnCopyFrom.Enabled = UIEntities.EnableBtnCopyFrom;
                this.btnCopyTo.Enabled = UIEntities.EnableBtnCopyTo;
            }
        }
        private void btnStart_Click(object sender, EventArgs e)
        {
            MyFileSystemEntities fileSystemEntities = new MyFileSystemEntities
            {
                CopyFrom = this.txtCopyFrom.Text,
                CopyTo = this.txtCopyTo.Text
            };
            // The text boxes are passed exactly as typed, with no check for empty or invalid
            // paths; the subscriber decides whether a copy starts.
            this.customEvent.OnCopyStarted(new MyFileSystemEventArgs(fileSystemEntities));
        }
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Only raises the stop event; the buttons change later, when a UIChanged event
            // arrives.
            this.customEvent.OnFileCopyStopped(EventArgs.Empty);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnCopyFrom_Click(object sender, EventArgs e)
        {
            this.BrowseFolder(this.txtCopyFrom);
        }
        private void btnCopyTo_Click(object sender, EventArgs e)
        {
            this.BrowseFolder(this.txtCopyTo);
        }
        private void BrowseFolder(TextBox submittedTextBox)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // Passing the form as owner makes the dialog modal to it. A Cancel result leaves
                // the text box unchanged.
                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    submittedTextBox.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // If the worker is idle, the form closes at once without a dialog, and
                // WaitingDialog stays null.
                if (this.controller.BackgroundWorker.IsBusy)
                {
                    this.IsBackgroundWorkerFree = false;
                    // The flag is cleared first, then the stop is requested, and then ShowDialog
                    // blocks FormClosing until something closes the dialog.
                    this.customEvent.OnFileCopyStopped(EventArgs.Empty);
                    this.WaitingDialog = new WaitingDialogue(this.customEvent);
                    this.WaitingDialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, and e.Cancel is never set, so the form
                // still closes.
                this.LogM("MainForm_FormClosing", ex.ToString());
            }
        }
        #endregion
    }
}
