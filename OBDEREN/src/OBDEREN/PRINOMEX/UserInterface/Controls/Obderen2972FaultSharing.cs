/*
 * A drawing shows two channels, each with switches to propagate a fault to, and respond to a fault
 * from, BZ0 and BZ1. The host sets the channel captions with SetChannelNames, loads every switch
 * state through Initialize, then reads them back by channel index. Initialize must run before any
 * accessor, because it is what fills the switch arrays.
 */
using System.Collections.Generic;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class Obderen2972FaultSharing : Prodige.Drawing.Picture
    {
        private eMfrType _mfrType;
        /// <summary>
        /// Each array holds two switches: index 0 for channel 0 and index 1 for channel 1.
        /// </summary>
        private InteractiveSwitch[] propagateToBz0Ctrls;
        private InteractiveSwitch[] propagateToBz1Ctrls;
        private InteractiveSwitch[] respondToBz0Ctrls;
        private InteractiveSwitch[] respondToBz1Ctrls;

        public Obderen2972FaultSharing()
        {
            _mfrType = eMfrType.Obderen2972;
            InitializeComponent();
        }

        public eMfrType MfrType
        {
            get
            {
                return _mfrType;
            }
            set
            {
                _mfrType = value;
                updateGui();
            }
        }

        public void SetChannelNames(string ch0Name, string ch1Name)
        {
            txtCh0.Text = ch0Name;
            txtCh1.Text = ch1Name;
        }

        /// <summary>
        /// Returns true when the switch is closed; any index other than 0 or 1 throws.
        /// </summary>
        public bool PropagateToBz0(int i)
        {
            return propagateToBz0Ctrls[i].Closed;
        }

        public bool PropagateToBz1(int i)
        {
            return propagateToBz1Ctrls[i].Closed;
        }

        public bool RespondToBz0(int i)
        {
            return respondToBz0Ctrls[i].Closed;
        }

        public bool RespondToBz1(int i)
        {
            return respondToBz1Ctrls[i].Closed;
        }

        /// <summary>
        /// Uses only elements 0 and 1 of each list, and a shorter list throws. For example,
        /// propagateToBz0 = [true, false] closes the Ch0 switch and opens the Ch1 switch.
        /// </summary>
        public void Initialize(List<bool> propagateToBz0, List<bool> propagateToBz1, List<bool> respondToBz0, List<bool> respondToBz1)
        {
            // The arrays must exist before the loop assigns the switches' Closed states.
            setupCtrlLists();
            for (int j = 0; j < 2; j++)
            {
                propagateToBz0Ctrls[j].Closed = propagateToBz0[j];
                propagateToBz1Ctrls[j].Closed = propagateToBz1[j];
                respondToBz0Ctrls[j].Closed = respondToBz0[j];
                respondToBz1Ctrls[j].Closed = respondToBz1[j];
            }
            updateGui();
        }

        private void updateGui()
        {
        }

        private void setupCtrlLists()
        {
            respondToBz0Ctrls = new InteractiveSwitch[] { swCh0RespondFaultBz0, swCh1RespondFaultBz0 };
            respondToBz1Ctrls = new InteractiveSwitch[] { swCh0RespondFaultBz1, swCh1RespondFaultBz1 };
            propagateToBz0Ctrls = new InteractiveSwitch[] { swCh0PropagateFaultBz0, swCh1PropagateFaultBz0 };
            propagateToBz1Ctrls = new InteractiveSwitch[] { swCh0PropagateFaultBz1, swCh1PropagateFaultBz1 };
        }
    }
}
