/*
 * Checks Bootstrap's pixel-byte processing and its preference defaults before Initialize.
 */
using Xunit;

namespace OctanePlugin.Tests
{
    public class BootstrapTests
    {
        [Fact]
        public void ProcessInvertsAndScalesAPixelByte()
        {
            // Inverting gives 255 − 200 = 55. A factor of 0.5 gives 100 and 27 (from 27.5). A
            // factor of 2 leaves 200 unchanged.
            Assert.Equal(200, Bootstrap.Process(200, false, 1.0f));
            Assert.Equal(55, Bootstrap.Process(200, true, 1.0f));
            Assert.Equal(100, Bootstrap.Process(200, false, 0.5f));
            Assert.Equal(27, Bootstrap.Process(200, true, 0.5f));
            Assert.Equal(200, Bootstrap.Process(200, false, 2.0f));
        }

        [Fact]
        public void PreferencesFallBackToTheirDefaultsBeforeInitialize()
        {
            // The defaults are expected only while Initialized is still false.
            Assert.False(Bootstrap.Initialized);
            Assert.True(Bootstrap.HighResTrees());
            Assert.Equal(0.04f, Bootstrap.ThinHair());
            Assert.Equal(0.4f, Bootstrap.MediumHair());
            Assert.Equal(4.0f, Bootstrap.LargeHair());
            Assert.Equal(40.0f, Bootstrap.VeryLargeHair());
        }
    }
}
