// Stands in for the key provider of the product's licence check. No key exists here,
// so every request is refused.
using System;
using System.ComponentModel;

namespace PasswordManager.UserInterface
{
    public class LicenseKeyProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            throw new LicenseException(type, instance, "No valid licence key was found.");
        }
    }
}
