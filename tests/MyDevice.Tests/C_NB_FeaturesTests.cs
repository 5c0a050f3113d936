using System;
using Microsoft.Win32;
using UC_Dynamic;
using Xunit;

namespace MyDevice.Tests
{
    /// <summary>Names passed in; the registry values the code falls back to are absent here.</summary>
    public class C_NB_FeaturesTests
    {
        [Fact]
        public void IntelGenerationFromTheModelNumber()
        {
            Assert.Equal(10, C_NB_Features.GetIntelProcessorGeneration("Intel(R) Core(TM) i7-10750H CPU @ 2.60GHz", "", "GF63 Thin 10SC"));
            Assert.Equal(8, C_NB_Features.GetIntelProcessorGeneration("Intel(R) Core(TM) i7-8750H CPU @ 2.20GHz", "", "GF63 Thin 10SC"));
        }

        [Fact]
        public void XeonFourDigitModelAddsItsSecondDigitAndFive()
        {
            Assert.Equal(9, C_NB_Features.GetIntelProcessorGeneration("Intel(R) Xeon(R) E-2276M CPU @ 2.80GHz", "", "GF63 Thin 10SC"));
        }

        [Fact]
        public void NameWithoutIntelOrAmdIsUnknown()
        {
            Assert.Equal(-1, C_NB_Features.GetIntelProcessorGeneration("Some CPU 1234", "", "GF63 Thin 10SC"));
        }

        /// <summary>
        /// A fact for Mono only: Mono keeps the registry in files, which Mono.runsettings puts beside
        /// the test assembly; elsewhere the registry is the machine's own.
        /// </summary>
        class MonoRegistryFactAttribute : FactAttribute
        {
            public MonoRegistryFactAttribute()
            {
                if (Type.GetType("Mono.Runtime") == null || Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                    Skip = "writes the BIOS date into the registry: only under Mono with Mono.runsettings is it the test's own";
            }
        }

        [MonoRegistryFact]
        public void OnNewerBiosTheMarketingNamePassedInDecides()
        {
            // The test's own registry (Mono.runsettings), so the BIOS date can be set here.
            const string bios = @"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\BIOS";
            Registry.SetValue(bios, "BIOSReleaseDate", "06/15/2020");
            try
            {
                // Older than 8th generation, or a Xeon: the marketing name's number is taken.
                Assert.Equal(10, C_NB_Features.GetIntelProcessorGeneration("Intel(R) Core(TM) i7-7700HQ CPU @ 2.80GHz", "", "GF63 Thin 10SC"));
                Assert.Equal(11, C_NB_Features.GetIntelProcessorGeneration("Intel(R) Xeon(R) W-10885M CPU @ 2.40GHz", "", "WS66 11UMT"));
            }
            finally
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\BIOS", true))
                    key.DeleteValue("BIOSReleaseDate");
            }
        }

        [Fact]
        public void GenerationFromTheMarketingName()
        {
            // P/M/C names of three tokens or more: the third token less its first character.
            Assert.Equal(10, C_NB_Features.GetCpuGenByMarketingName("Modern 14 B10MW"));
            Assert.Equal(11, C_NB_Features.GetCpuGenByMarketingName("Modern 15 A4M", false));
            // Other names: the number that starts their last token.
            Assert.Equal(10, C_NB_Features.GetCpuGenByMarketingName("GF63 Thin 10SC"));
            Assert.Equal(9, C_NB_Features.GetCpuGenByMarketingName("GS65 9SE"));
            Assert.Equal(-1, C_NB_Features.GetCpuGenByMarketingName("GS65 Stealth Thin 8RE"));
        }

        [Fact]
        public void LeadingDigitsOnly()
        {
            Assert.Equal(10, C_NB_Features.RegexMatched_Int("10SC"));
            Assert.Equal(-1, C_NB_Features.RegexMatched_Int("SC10"));
            Assert.Equal(-1, C_NB_Features.RegexMatched_Int("99999999999"));
        }
    }
}
