/*
 * Modal "please wait" box shown while a copy is being stopped. Once it is on screen, its timer
 * raises BackgroundWorkerChecked on the shared event object on every tick, at the 500 ms interval.
 */
using FileSystem.Replication.Server.Interfaces;
using System;
using System.Windows.Forms;

namespace FileSystem.Replication.Server.Forms
{
    public partial class WaitingDialogue : Form
    {
        #region Variables
        private IEvent customEvent = null;
        #endregion

        #region Constructor
        public WaitingDialogue(IEvent submittedCustomEvent)
        {
            InitializeComponent();
            this.customEvent = submittedCustomEvent;
        }
        #endregion

        #region Routines
        private void WaitingDialogue_Shown(object sender, EventArgs e)
        {
            // Starting the timer on Shown, not in the constructor, means no check can fire before
            // the dialog is visible.
            this.timer.Start();
        }
        private void timer_Tick(object sender, EventArgs e)
        {
            this.customEvent.OnBackgroundWorkerChecked(EventArgs.Empty);
        }
        #endregion
    }
}
