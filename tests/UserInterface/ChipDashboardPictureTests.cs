using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using global::PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using Prodige.Drawing;

namespace OBDEREN.Tests.UserInterface
{
    [Apartment(ApartmentState.STA)]
    public class ChipDashboardPictureTests
    {
        private static readonly CltPmbusCommand[] Obderen4215Registers =
        {
            CltPmbusCommand.CONTROL_A_OBDEREN4215, CltPmbusCommand.ALERT_B_OBDEREN4215, CltPmbusCommand.STATUS_C_OBDEREN4215,
            CltPmbusCommand.FAULT_D_OBDEREN4215, CltPmbusCommand.SENSE_E_OBDEREN4215, CltPmbusCommand.SOURCE_F_OBDEREN4215,
            CltPmbusCommand.ADIN_G_OBDEREN4215
        };

        // The chip's bag as read back from the device: its registers, named after the command fields.
        private static PagePropertyBag readBack(IChip chip, ushort source, ushort sense, ushort adin)
        {
            var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(chip);
            var fields = new Dictionary<string, FieldValuePair>();
            foreach (CltPmbusCommand command in Obderen4215Registers)
            {
                var field = typeof(CltPmbusCommand).GetField(command.Name);
                var custom = new ProjectConfigState.CustomFieldInfo { FieldInfo = field, Cmd = command };
                fields.Add(command.Name, new FieldValuePair(new HardCodedModes(-12), field, command, false, false, "", eUnitType.None, new object[0], 0, custom));
            }
            bag.Rebuild(fields, true);
            bag.GetFieldValue(CltPmbusCommand.SOURCE_F_OBDEREN4215.Name).CurrentValue.RawUShortVal = source;
            bag.GetFieldValue(CltPmbusCommand.SENSE_E_OBDEREN4215.Name).CurrentValue.RawUShortVal = sense;
            bag.GetFieldValue(CltPmbusCommand.ADIN_G_OBDEREN4215.Name).CurrentValue.RawUShortVal = adin;
            return bag;
        }

        // As ChipDashboard does for an Obderen4215: the picture on its canvas, then each status refresh
        // hands it the chip whose bag holds the readings.
        [Test]
        public void Obderen4215DashboardDrawsItsReadings()
        {
            UserInterfaceRegistry.BootstrapStructureMapConfiguration();
            eMfrType before = AppPreferences.Instance.SingleSupportedMfrType;
            AppPreferences.Instance.SingleSupportedMfrType = eMfrType.Obderen4215;
            try
            {
                IChip chip = CltPmbusSystemFactory.CltPmbusSimulatedSystem.CreateSingleChipSystem(new PmBusAddress(0x20), false, false);
                readBack(chip, 200, 100, 1000);

                var picture = new Obderen4215ChipDashboardPicture();
                using (var form = new Form { ClientSize = new Size(600, 400) })
                using (var canvas = new Canvas { Dock = DockStyle.Fill, AutoSizePicture = true, PicturePadding = new Size(5, 5) })
                {
                    form.Controls.Add(canvas);
                    form.Show();
                    canvas.Picture = picture;
                    int readoutsBefore = limePixels(canvas, out _);

                    picture.UpdateChipStatus(new ChipDashboard.ColorMap(), chip);

                    int drawn;
                    int readouts = limePixels(canvas, out drawn);
                    Assert.That(drawn, Is.GreaterThan(canvas.Width * canvas.Height / 4), "the dashboard is drawn");
                    Assert.That(readoutsBefore, Is.EqualTo(0));
                    Assert.That(readouts, Is.GreaterThan(20), "the readouts are drawn");
                    // Direct format: 200 x 60.5 mV, 100 x 151 uV, 1000 x 4.82 mV.
                    Assert.That(texts(picture), Is.SupersetOf(new[] { "12.1V, ", "15.1mV, ", "4.82R" }));
                }
            }
            finally
            {
                AppPreferences.Instance.SingleSupportedMfrType = before;
            }
        }

        /// <summary>Pixels in the readouts' lime; drawn counts those not in the canvas colour.</summary>
        private static int limePixels(Canvas canvas, out int drawn)
        {
            int lime = 0;
            drawn = 0;
            using (var bmp = new Bitmap(canvas.Width, canvas.Height))
            {
                canvas.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, canvas.Width, canvas.Height));
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        if (c.ToArgb() != canvas.BackColor.ToArgb()) drawn++;
                        if (c.G > 150 && c.R < 100 && c.B < 100) lime++;
                    }
            }
            return lime;
        }

        private static IEnumerable<string> texts(Group group)
        {
            foreach (Element e in group.Elements)
            {
                var shape = e as Shape;
                if (shape != null && !string.IsNullOrEmpty(shape.Text))
                    yield return shape.Text;
                var inner = e as Group;
                if (inner != null)
                    foreach (string t in texts(inner))
                        yield return t;
            }
        }
    }
}
