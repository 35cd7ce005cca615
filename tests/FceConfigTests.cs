/*
 * Checks FceConfig reading settings written through SamplesEnvironment: the samples folder, the
 * error when it is missing, and the license path stored encrypted with the License value. Defaults
 * are written before and after every test, so a value set in one test never reaches another.
 */
using System;
using Xunit;

namespace Tests
{
    public class FceConfigTests : IDisposable
    {
        public FceConfigTests()
        {
            SamplesEnvironment.WriteDefaults();
        }

        public void Dispose()
        {
            SamplesEnvironment.WriteDefaults();
        }

        [Fact]
        public void ReadsTheSamplesKeyAndRefusesAMissingValue()
        {
            SamplesEnvironment.SetValue("SamplesFolder", "/srv/samples");
            Assert.Equal("/srv/samples", FceConfig.GetSamplesFolder());

            SamplesEnvironment.SetValue("SamplesFolder", null);
            // A null SamplesFolder makes GetSamplesFolder throw a plain Exception with this
            // message.
            Exception e = Assert.Throws<Exception>(() => FceConfig.GetSamplesFolder());
            Assert.Equal("Error in registry.", e.Message);
        }

        [Fact]
        public void LicensePathIsDecryptedWithTheLicenseValueAndEmptyStaysEmpty()
        {
            Assert.Equal("", FceConfig.GetLicensePath());

            SamplesEnvironment.SetValue("License", "customer-project");
            SamplesEnvironment.SetValue("LicensePath", new CryptoProvider("customer-project").Encrypt("/opt/licence/file"));
            Assert.Equal("/opt/licence/file", FceConfig.GetLicensePath());
        }
    }
}
