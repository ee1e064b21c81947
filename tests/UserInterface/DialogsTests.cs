using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Linear.Common.GUI;
using Linear.Common.NumericalLib;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ConnectionWizard;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The dialogs and wizards as the program joins them: the start-up connection wizard, the
    /// feedback resistor calculator, the licence request, the dongle choice and the screen overlay.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class DialogsTests
    {
        [Test]
        public void ConnectionWizard_WithoutDongle_StaysOnConnectPage_AndOpenProjectCancelsWithThatReason()
        {
            var page = new CltWizardPageConnectDemoBoard();
            using (var form = new CltWizardForm(null))
            {
                form.WizardPages = new List<IWizardPane> { page };
                form.InitializeState(null);

                // The page detected on showing: no dongle here, so no board and no advance.
                Assert.AreEqual(CltTargetConnection.eConnectionState.NoDongle, CltTargetConnection.Instance.ConnectionState);
                Assert.IsNull(CltTargetConnection.Instance.ConnectedTarget);
                Assert.AreSame(form, page.WizardForm);
                Assert.AreEqual(eWizardCancelReason.WorkOffline, form.CancelReason);

                form.OpenProject();

                Assert.AreEqual(DialogResult.Cancel, form.DialogResult);
                Assert.AreEqual(eWizardCancelReason.OpenProject, form.CancelReason);
            }
        }

        [Test]
        public void FeedbackTrim_RoundsR10ToNearestAndR30DownToStandardValues()
        {
            // R10 = 10k*0.6/(1.2-0.6) = 10k exactly; R30 = 10k*0.6/(1.32-1.2) = 50k, which must
            // round down in the 1% series to 49.9k so Vdc_max stays reachable.
            var r = new ResistorSelectionCalc().Calculate(1.2, 1.08, 1.32, 0.6, 0.0, 10000, 0.01, 0.01);

            Assert.IsFalse(r.DesignRuleErrors, r.ErrorString);
            Assert.AreEqual(10000, r.R10, 1e-6);
            Assert.AreEqual(49900, r.R30, 1e-6);
        }

        [TestCase(0.01, 10050, DecadeRVals.eRoundingMethod.Nearest, 10000)]
        [TestCase(0.01, 10190, DecadeRVals.eRoundingMethod.NearestLessThanOrEqual, 10000)]
        [TestCase(0.01, 9950, DecadeRVals.eRoundingMethod.Nearest, 10000)]
        [TestCase(0.05, 4800, DecadeRVals.eRoundingMethod.Nearest, 4700)]
        [TestCase(0.10, 1300, DecadeRVals.eRoundingMethod.NearestLessThanOrEqual, 1200)]
        public void SelectResistor_PicksTheSeriesOfTheTolerance(double tol, double r, DecadeRVals.eRoundingMethod method, double expected)
        {
            Assert.AreEqual(expected, new ResistorSelectionCalc().select_resistor(tol, r, method), 1e-6);
        }

        [Test]
        public void FeedbackTrim_ReportsEveryInputError()
        {
            var r = new ResistorSelectionCalc().Calculate(1.2, 1.3, 1.32, 1.5, 0.0, 0, 0.01, 0.01);

            Assert.IsTrue(r.DesignRuleErrors);
            StringAssert.Contains("Vfb must be less than Vdc_nom", r.ErrorString);
            StringAssert.Contains("R20 must be greater than 0", r.ErrorString);
            StringAssert.Contains("Vdc_nom must be greater than Vdc_min", r.ErrorString);
        }

        [Test]
        public void CrashWizard_UnhandledExceptionPage_BuildsTheReportAndAdvances()
        {
            var report = new CrashReport(new System.InvalidOperationException("boom"), "Test plug-in");
            using (var page = new CltWizardPageUnhandledException(report))
            {
                page.Initialize(null);
                page.DoStep();

                Assert.AreEqual(CrashReport.eStatus.Ready, report.Status);
                Assert.IsTrue(page._advance);
                StringAssert.Contains("boom", report.ContextInfo);
                StringAssert.Contains("Test plug-in", report.ContextInfo);
            }
        }

        [Test]
        public void LicenseRequest_IsRefused()
        {
            var request = new LicenseRequest("user@example.invalid", "First", "Last", "Company");
            bool hidRanSuccessfully = false;

            LicenseRequestResult result = LicenseRequestSender.SendRequest(request, false, ref hidRanSuccessfully);

            Assert.IsFalse(result.Success);
            Assert.AreSame(result, request.Result);
        }

        [Test]
        public void DongleChoice_BottomPanelLeavesTheGridsLastRowsVisible()
        {
            using (var form = new LorveRia.Shell.DongleChoice())
            {
                form.PerformLayout();
                Control grid = form.Controls.OfType<DataGridView>().Single();
                Control panel = form.Controls.OfType<Panel>().Single();

                Assert.LessOrEqual(grid.Bottom, panel.Top);
            }
        }

        private class PaintedOverlay : OverlayForm
        {
            public void PaintOn(Graphics g) { OnPaint(new PaintEventArgs(g, ClientRectangle)); }
        }

        [Test]
        public void OverlayForm_PaintLeavesTheCallersGraphicsUsable()
        {
            using (var form = new PaintedOverlay())
            using (var bitmap = new Bitmap(4, 4))
            using (var g = Graphics.FromImage(bitmap))
            {
                form.PaintOn(g);

                Assert.DoesNotThrow(() => g.Clear(Color.White));
            }
        }
    }
}
