using System.ComponentModel;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface;

namespace OBDEREN.Tests.Shell
{
    public class LicenceCheckTests
    {
        /// <summary>
        /// The first line of Program.Main: no licence is shipped, so the start ends here.
        /// </summary>
        [Test]
        public void StartLicenceCheckRefuses()
        {
            var refused = Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Ribbon)));
            Assert.AreEqual(typeof(Ribbon), refused.LicensedType);
        }
    }
}
