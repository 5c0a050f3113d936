using UC_Dynamic;
using Xunit;

namespace Mystic_Light.Tests
{
    public class GM70Tests
    {
        [Fact]
        public void ColourRefPacksBlueGreenRed()
        {
            Assert.Equal(0x332211u, GM70.RGBtoREF(0x11, 0x22, 0x33));
        }
    }
}
