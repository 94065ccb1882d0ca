/*
 * GetLicense loads a stored key. Only if the key is present and verifies does it return a license
 * whose LicenseKey is that key in Base64.
 */
using System;
using System.ComponentModel;
using Formatting;

namespace Licensing
{
    partial class LicenseKeyProvider
    {
        internal delegate void ActivateCompletedHandler(object sender, ActivateCompletedEventArgs e);

        /// <summary>
        /// Grants a licence only for a stored licence key that verifies.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            byte[] key = StateProvider.LoadKey();
            if (key != null && ByteCodec.Verify(key))
                return new KeyLicense(Convert.ToBase64String(key));
            // Without a valid key, callers that allow exceptions get a LicenseException and all
            // other callers get null.
            if (allowExceptions)
                throw new LicenseException(type);
            return null;
        }

        private class KeyLicense : License
        {
            private readonly string licenseKey;

            public KeyLicense(string licenseKey)
            {
                this.licenseKey = licenseKey;
            }

            public override string LicenseKey => licenseKey;

            /// <summary>
            /// Holds no resources, so there is nothing to release.
            /// </summary>
            public override void Dispose()
            {
            }
        }
    }

    internal class HeartbeatTimer
    {
    }
}
