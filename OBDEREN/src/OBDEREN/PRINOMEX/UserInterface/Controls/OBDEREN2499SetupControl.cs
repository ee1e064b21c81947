/*
 * Binds one ADC channel editor, docked to fill the control, to a device page. SetSelectedPage
 * attaches the page and loads its channel settings into the editor. After that, each ValueUpdated
 * event from the editor writes the editable values back to the same page. Until a page is
 * attached, editor changes are dropped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class OBDEREN2499SetupControl : UserControl, IItemSetupControl
    {
        private IDevicePage _page;
        private System.ComponentModel.IContainer components;
        private ADCChanControl adcChanControl1;

        public OBDEREN2499SetupControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The page must not be null, because its members are read before any check. The page
        /// number and name are shown in the editor but are not written back by the update handler.
        /// </summary>
        public void SetSelectedPage(IDevicePage page)
        {
            _page = page;
            adcChanControl1.SetValuesSilent(_page.PageRef.PageNum, _page.ADCEnablePolling, _page.ADCSenseType, _page.Name,
                                            _page.ADCUnitName, page.ADCVRef, page.VoutScaleFactor, page.VoutOffsetValue);
            updateView();
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            updateSettings();
        }


        private void updateSettings()
        {
        }

        /// <summary>
        /// Copies the slave phase count, total-current flag and sharing ratio from the attached
        /// page to every member page of its multiphase rail group. It does nothing when no page is
        /// attached, when there is no multiphase configuration, or when the page belongs to no
        /// group.
        /// </summary>
        private void syncRailConfig()
        {
            // Only run this code if a page is attached, otherwise exit
            if (_page != null)
            {
                IProjectConfigState configState = ObjectFactory.GetInstance<IProjectConfigState>();
                if (configState.HasMultiphaseConfig)
                {
                    MultiphaseRailGroup railGrp = configState.MultiphaseConfigState.GetRailForChan(_page);
                    if (railGrp != null)
                    {
                        foreach (IDevicePage page in railGrp.MemberChannels)
                        {
                            page.NumSlavePhases = _page.NumSlavePhases;
                            page.CalculateReadTotalIOut = _page.CalculateReadTotalIOut;
                            page.SlaveToMasterSharingRatio = _page.SlaveToMasterSharingRatio;
                        }
                    }
                }
            }
        }

        private void updateView()
        {
            IDevicePage pg = _page;
        }

        private void lblInferenceMethod_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The null check keeps edits made before SetSelectedPage from touching a missing page.
        /// </summary>
        private void adcChanControl1_ValueUpdated(object sender, EventArgs e)
        {
            if (_page != null)
            {
                _page.ADCEnablePolling = adcChanControl1.EnablePolling;
                _page.ADCSenseType = adcChanControl1.SenseType;
                _page.ADCUnitName = adcChanControl1.UnitName;
                _page.ADCVRef = adcChanControl1.Vref;
                _page.VoutScaleFactor = adcChanControl1.DispScale;
                _page.VoutOffsetValue = adcChanControl1.DispOffset;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Subscribing to ValueUpdated here is what lets editor changes reach the page.
        /// </summary>
        private void InitializeComponent()
        {
            this.adcChanControl1 = new ADCChanControl();
            this.SuspendLayout();
            this.adcChanControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adcChanControl1.Location = new System.Drawing.Point(0, 0);
            this.adcChanControl1.Name = "adcChanControl1";
            this.adcChanControl1.Size = new System.Drawing.Size(440, 434);
            this.adcChanControl1.TabIndex = 0;
            this.adcChanControl1.ValueUpdated += new System.EventHandler(this.adcChanControl1_ValueUpdated);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.adcChanControl1);
            this.Name = "OBDEREN2499SetupControl";
            this.Size = new System.Drawing.Size(440, 434);
            this.ResumeLayout(false);
        }
	}
}
