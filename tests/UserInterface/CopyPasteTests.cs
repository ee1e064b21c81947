using System.Collections.Generic;
using global::PRINOMEX;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The copy buffer the controller copies settings into and pastes onto device pages.
    /// </summary>
    [TestFixture]
    public class CopyPasteTests
    {
        // A field as the bags hold it: named after the command's field in CltPmbusCommand.
        private static FieldValuePair register(CltPmbusCommand command, ushort word)
        {
            var field = typeof(CltPmbusCommand).GetField(command.Name);
            var custom = new ProjectConfigState.CustomFieldInfo { FieldInfo = field, Cmd = command };
            var fvp = new FieldValuePair(new HardCodedModes(-12), field, command, false, false, "", eUnitType.None, new object[0], 0, custom);
            fvp.CurrentValue.RawUShortVal = word;
            return fvp;
        }

        private static PagePropertyBag page(ushort userData)
        {
            var bag = new PagePropertyBag(null, new ChipInfo(eMfrType.LT4201, eObderen2978Rev.Obderen2978Rev1_0, eFenvanixRev.FenvanixRev2_0, eObderen2974Rev.Rev1_0));
            var fvp = register(CltPmbusCommand.USER_DATA_01, userData);
            bag.Rebuild(new Dictionary<string, FieldValuePair> { { fvp.FieldInformation.Name, fvp } }, true);
            return bag;
        }

        [Test]
        public void CopiedSettingsArePastedOntoEveryTargetByFieldName()
        {
            var copied = register(CltPmbusCommand.USER_DATA_01, 0x1234);
            var first = page(0);
            var second = page(0xFFFF);

            CltCopyPasteManager.Instance.CopySettingsIn(new[] { copied });
            CltCopyPasteManager.Instance.PasteSettingsToTargets(new[] { first, second });

            Assert.AreEqual(0x1234, first.GetFieldValuePair(copied.FieldInformation.Name).CurrentValue.RawUShortVal);
            Assert.AreEqual(0x1234, second.GetFieldValuePair(copied.FieldInformation.Name).CurrentValue.RawUShortVal);
        }

        [Test]
        public void CopyingAgainReplacesTheBuffer()
        {
            var target = page(0x0007);

            CltCopyPasteManager.Instance.CopySettingsIn(new[] { register(CltPmbusCommand.USER_DATA_01, 0x1234) });
            CltCopyPasteManager.Instance.CopySettingsIn(new FieldValuePair[0]);
            CltCopyPasteManager.Instance.PasteSettingsToTargets(new[] { target });

            Assert.AreEqual(0x0007, target.GetFieldValuePair(CltPmbusCommand.USER_DATA_01.Name).CurrentValue.RawUShortVal);
        }
    }
}
