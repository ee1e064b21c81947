using System;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// The licensed part that Program.Main checks before anything else runs ("the licensing check
    /// situated in there"). No licence key for it is made or shipped, so its provider grants none
    /// and LicenseManager.Validate(typeof(Ribbon)) refuses with a LicenseException.
    /// </summary>
    [LicenseProvider(typeof(RibbonLicenseProvider))]
    public class Ribbon
    {
    }

    /// <summary>
    /// Finds no licence for the Ribbon: none is shipped.
    /// </summary>
    internal class RibbonLicenseProvider : LicenseProvider
    {
        public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (allowExceptions)
            {
                throw new LicenseException(type, instance,
                    string.Format("No valid license was found for {0}; the program cannot start.", type.FullName));
            }
            return null;
        }
    }
}
