/*
 * Borderless form that hosts a CltPmbusOperation control and passes its eOperation value through.
 * When focus leaves the form, it hides its top-level window to end the edit.
 */
using System;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class CltPmbusOperationForm : Form
    {
        public CltPmbusOperationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the hosted control directly; the form keeps no copy of its own.
        /// </summary>
        public eOperation Value
        {
            get { return cltPmbusOperation1.Value; }
            set { cltPmbusOperation1.Value = value; }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Leaving ends the edit. OnDeactivate adds nothing beyond the base behavior.
            mEndEdit();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
        }

        private void mEndEdit()
        {
            // Hide does not dispose, so Value can still be read after the edit ends.
            TopLevelControl.Hide();
        }

        private void cltPmbusOperation1_Load(object sender, EventArgs e)
        {

        }
    }
}
