using System.Linq;
using DeviceData;
using DeviceData.MB;
using Xunit;

namespace Mystic_Light.Tests
{
    public class LedDeviceDataTests
    {
        [Theory]
        [InlineData(typeof(NuvotonMCU_7B10), 23)]
        [InlineData(typeof(NuvotonMCU_7C34), 22)]
        public void EachAreaHoldsAsManyLedsAsItCountsNumberedFromZero(System.Type board, int onboard)
        {
            var device = (LedDeviceData)System.Activator.CreateInstance(board);

            Assert.Equal("MB", device.type);
            Assert.Equal(new[] { "JONBOARD", "JRAINBOW1", "JRAINBOW2", "JCORSAIR" }, device.List_LedAreaData.Select(a => a.LedAreaName));
            Assert.Equal(device.LedAreaCount, device.List_LedAreaData.Count);
            Assert.Equal(new[] { onboard, 200, 240, 240 }, device.List_LedAreaData.Select(a => a.LedCount));
            foreach (var area in device.List_LedAreaData)
            {
                Assert.Equal(area.LedCount, area.List_LedData.Count);
                Assert.Equal(Enumerable.Range(0, area.LedCount), area.List_LedData.Select(l => l.Index));
            }
            Assert.Equal("JRGB1", device.List_LedAreaData[0].List_LedData.Last().LedName);
            foreach (var area in device.List_LedAreaData.Skip(1))
                Assert.All(area.List_LedData, l => Assert.Equal(area.LedAreaName + "_" + (l.Index + 1), l.LedName));
        }
    }
}
