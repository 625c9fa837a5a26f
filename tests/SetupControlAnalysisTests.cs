/*
 * Covers signal setup, triggers, measurement control and analysis, each test on its own signal
 * name. Setup and trigger calls are checked by reading each argument back under the fixed id
 * StandIn gives it. Control calls are checked by status and by the done flag
 * CheckMeasurementStatus reports. Analysis calls are checked by the level AutoLevel reports
 * afterwards, which also shows whether an analysis replaced or extended the result's numbers.
 */
using Xunit;
using static NationalInstruments.RFmx.TdscdmaMX.Internal.RFmxTdscdmaMXNativeMethods;
using static NationalInstruments.RFmx.TdscdmaMX.Tests.StandIn;

namespace NationalInstruments.RFmx.TdscdmaMX.Tests
{
    public class SetupControlAnalysisTests
    {
        [Fact]
        public void RFSetupIsKeptUnderOneIdPerMeaning()
        {
            const string selector = "signal::rf";
            Assert.Equal(0, CreateSignalConfiguration(Handle, selector));
            // ConfigureRF writes three separate ids, and ConfigureFrequency afterwards overwrites
            // only CenterFrequency.
            Assert.Equal(0, ConfigureRF(Handle, selector, 2.01e9, -10, 1.5));
            Assert.Equal((2.01e9, -10.0, 1.5), (F64(selector, CenterFrequency), F64(selector, ReferenceLevel), F64(selector, ExternalAttenuation)));
            Assert.Equal(0, ConfigureFrequency(Handle, selector, 1.9e9));
            Assert.Equal(1.9e9, F64(selector, CenterFrequency));

            // Five parallel arrays of two channels: element j of each array is stored under
            // "signal::rf/channelj", and the count 2 goes under NumberOfChannels.
            Assert.Equal(0, ConfigureUserDefinedChannelArray(Handle, selector, new[] { 1, 2 }, new[] { 0, 1 }, new[] { 3, 4 }, new[] { 0, 2 }, new[] { 5, 6 }, 2));
            Assert.Equal(2, I32(selector, NumberOfChannels));
            const string channel = selector + "/channel1";
            // channel1 holds the second element of each array, in argument order: slot index 2,
            // type 1, format 4, modulation 2, code 6.
            Assert.Equal(new[] { 2, 1, 4, 2, 6 }, new[] { I32(channel, SlotIndex), I32(channel, ChannelType), I32(channel, SlotFormat), I32(channel, ModulationType), I32(channel, ChannelizationCode) });
        }

        [Fact]
        public void OnlyAnEnabledSoftwareEdgeTriggerCanBeSent()
        {
            const string selector = "signal::software";
            Assert.Equal(0, CreateSignalConfiguration(Handle, selector));
            Assert.Equal(0, ConfigureSoftwareEdgeTrigger(Handle, selector, 0.001, false));
            // SendSoftwareEdgeTrigger takes only the handle and fails while the trigger is
            // configured but not enabled.
            Assert.True(SendSoftwareEdgeTrigger(Handle) < 0);
            Assert.Equal(0, ConfigureSoftwareEdgeTrigger(Handle, selector, 0.001, true));
            Assert.Equal(0, SendSoftwareEdgeTrigger(Handle));
            Assert.Equal(0, DisableTrigger(Handle, selector));
            // After DisableTrigger, sending fails again.
            Assert.True(SendSoftwareEdgeTrigger(Handle) < 0);
        }

        [Fact]
        public void IQPowerEdgeTriggerKeepsEachArgumentUnderItsOwnId()
        {
            const string selector = "signal::iqpower";
            Assert.Equal(0, CreateSignalConfiguration(Handle, selector));
            Assert.Equal(0, ConfigureIQPowerEdgeTrigger(Handle, selector, "0", 3, -20.5, 0.002, 5, 0.003, 7, true));
            Assert.Equal(0, GetAttributeString(Handle, selector, IQPowerEdgeTriggerSource, out string source));
            Assert.Equal("0", source);
            // The call also sets TriggerType to IQPowerEdgeTrigger (2), and the true enable flag
            // reads back as 1.
            Assert.Equal(new[] { IQPowerEdgeTrigger, 3, 5, 7, 1 }, new[] { I32(selector, TriggerType), I32(selector, IQPowerEdgeTriggerSlope), I32(selector, TriggerMinimumQuietTimeMode), I32(selector, IQPowerEdgeTriggerLevelType), I32(selector, TriggerEnabled) });
            Assert.Equal(new[] { -20.5, 0.002, 0.003 }, new[] { F64(selector, IQPowerEdgeTriggerLevel), F64(selector, TriggerDelay), F64(selector, TriggerMinimumQuietTimeDuration) });
        }

        [Fact]
        public void MeasurementIsDoneAfterInitiateUntilAborted()
        {
            const string selector = "signal::control";
            Assert.Equal(0, CreateSignalConfiguration(Handle, selector));
            Assert.Equal(0, SelectMeasurements(Handle, selector, 1, true));
            Assert.Equal(0, Commit(Handle, selector));
            Assert.Equal(0, Initiate(Handle, selector, ""));
            Assert.Equal(0, CheckMeasurementStatus(Handle, selector, out bool done));
            // The measurement reports done as soon as Initiate returns.
            Assert.True(done);
            Assert.Equal(0, WaitForMeasurementComplete(Handle, selector, 10));

            Assert.Equal(0, AbortMeasurements(Handle, selector));
            Assert.Equal(0, CheckMeasurementStatus(Handle, selector, out done));
            Assert.False(done);
            // After an abort the measurement is not done, so waiting fails rather than returning
            // 0.
            Assert.True(WaitForMeasurementComplete(Handle, selector, 10) < 0);

            Assert.Equal(0, AnalyzeSpectrum1Waveform(Handle, selector, "", 0, 1, new[] { -3f, 4.5f, 2f }, 3, true, 0));
            // The level is the largest of -3, 4.5 and 2, and it is also written as the reference
            // level.
            Assert.Equal(0, AutoLevel(Handle, selector, 0.01, out double level));
            Assert.Equal(4.5, level);
            Assert.Equal(4.5, F64(selector, ReferenceLevel));

            Assert.Equal(0, ResetToDefault(Handle, selector));
            // ResetToDefault removes the stored reference level, so reading it fails.
            Assert.True(GetAttributeF64(Handle, selector, ReferenceLevel, out _) < 0);
        }

        [Fact]
        public void NamedResultsAreListedAndCleared()
        {
            const string selector = "signal::named";
            Assert.Equal(0, CreateSignalConfiguration(Handle, selector));
            Assert.Equal(0, Initiate(Handle, selector, "r1"));
            Assert.Equal(0, Initiate(Handle, selector, "r2"));
            // The empty name creates the default result, which is reported by the flag rather than
            // listed.
            Assert.Equal(0, Initiate(Handle, selector, ""));
            Assert.Equal(0, GetAllNamedResultNames(Handle, selector, out string names, out int defaultExists));
            // Named results come back joined by commas, in creation order.
            Assert.Equal(("r1,r2", 1), (names, defaultExists));

            Assert.Equal(0, ClearNamedResult(Handle, selector + "/result::r1"));
            Assert.Equal(0, GetAllNamedResultNames(Handle, selector, out names, out defaultExists));
            Assert.Equal(("r2", 1), (names, defaultExists));

            Assert.Equal(0, ClearAllNamedResults(Handle, selector));
            Assert.Equal(0, GetAllNamedResultNames(Handle, selector, out names, out defaultExists));
            // ClearAllNamedResults also removes the default result, so the flag drops to 0.
            Assert.Equal(("", 0), (names, defaultExists));
        }

        [Fact]
        public void GetAllNamedResultNamesOfAMissingSignalFailsWithNull()
        {
            Assert.True(GetAllNamedResultNames(Handle, "signal::missing", out string names, out _) < 0);
            // A failed listing leaves the out string null rather than empty.
            Assert.Null(names);
        }

        [Fact]
        public void AnalysisAppendsOrReplacesTheResultsNumbers()
        {
            const string selector = "signal::analysis";
            Assert.Equal(0, CreateSignalConfiguration(Handle, selector));
            Assert.Equal(0, AnalyzeIQ(Handle, selector, "iq", 0, 1e-6, new[] { new ComplexSingle(1, -2), new ComplexSingle(0.5f, 3) }, 2, true, out bool averagingDone));
            Assert.True(averagingDone);
            // The level is 3, the largest of the four numbers 1, -2, 0.5 and 3.
            Assert.Equal(3, Level(selector));

            Assert.Equal(0, AnalyzeIQ1Waveform(Handle, selector, "iq", 0, 1e-6, new[] { new ComplexSingle(6, 0) }, 1, false, 0));
            Assert.Equal(6, Level(selector));
            Assert.Equal(0, AnalyzeSpectrum1Waveform(Handle, selector, "iq", 0, 1, new[] { -1f, 2f }, 2, false, 0));
            // With false the numbers -1 and 2 are added to the existing ones, so the level stays
            // 6.
            Assert.Equal(6, Level(selector));
            Assert.Equal(0, AnalyzeSpectrum(Handle, selector, "iq", 0, 1, new[] { 2f, 1f }, 2, true, out averagingDone));
            // With true the numbers 2 and 1 replace the existing ones, so the level drops from 6
            // to 2.
            Assert.Equal(2, Level(selector));
        }

        /// <summary>
        /// Runs AutoLevel with measurement interval 0.01 and returns the level it reports.
        /// </summary>
        static double Level(string selector)
        {
            Assert.Equal(0, AutoLevel(Handle, selector, 0.01, out double level));
            return level;
        }
    }
}
