/*
 * Checks the IQ measurements ModAcc, CDA, PVT and slot power. Their configure calls store
 * arguments at the measurement's base id plus a setting id, and their fetches hand back numbers
 * drawn in order from the analyzed samples. Samples(count) makes samples whose real and imaginary
 * parts, read in order, are V(0), V(1), and so on. Analyzed analyzes them into result "r" with x0
 * 0.5 and dx 0.25. Fetches that fill several arrays take consecutive numbers in turn, and integer
 * outputs get the number truncated toward zero.
 */
using System.Linq;
using Xunit;
using static NationalInstruments.RFmx.TdscdmaMX.Internal.RFmxTdscdmaMXNativeMethods;
using static NationalInstruments.RFmx.TdscdmaMX.Tests.StandIn;

namespace NationalInstruments.RFmx.TdscdmaMX.Tests
{
    public class ModAccCdaPvtSlotPowerTests
    {
        // Sample k is (2k + 1.5, 2k + 2.5), so the analyzed numbers are V(0), V(1), ...
        static ComplexSingle[] Samples(int count) => Enumerable.Range(0, count).Select(k => new ComplexSingle(2 * k + 1.5f, 2 * k + 2.5f)).ToArray();

        /// <summary>
        /// V(0) = 1.5 is sample 0's real part, V(1) = 2.5 its imaginary part, and V(2) = 3.5 sample
        /// 1's real part.
        /// </summary>
        static double V(int k) => k + 1.5;

        static double[] Vs(params int[] ks) => ks.Select(V).ToArray();

        /// <summary>Creates the signal, analyzes samples into its result "r" and returns that result's selector.</summary>
        static string Analyzed(string signal, ComplexSingle[] samples)
        {
            Assert.Equal(0, CreateSignalConfiguration(Handle, "signal::" + signal));
            // x0 0.5 and dx 0.25 are what the trace fetches return.
            Assert.Equal(0, AnalyzeIQ(Handle, "signal::" + signal, "r", 0.5, 0.25, samples, samples.Length, true, out _));
            return "signal::" + signal + "/result::r";
        }

        [Fact]
        public void ModAccHandsBackTheAnalyzedSamples()
        {
            var samples = Samples(4);
            string result = Analyzed("modacc", samples);
            Assert.Equal(0, ModAccConfigureSynchronizationModeAndInterval(Handle, result, 1, 2, 3));
            Assert.Equal(0, ModAccConfigureAveraging(Handle, result, 1, 10));
            Assert.Equal(0, ModAccConfigureSlotType(Handle, result, 4));
            // Mode 1, offset 2 and length 3 come from one call, and averaging and slot type from
            // the next two. All are read at ModAcc + id; for example, SlotType is read at 0x4000 +
            // 13 = 0x400D.
            Assert.Equal(new[] { 1, 2, 3, 1, 10, 4 }, new[] { SynchronizationMode, MeasurementOffset, MeasurementLength, AveragingEnabled, AveragingCount, SlotType }.Select(id => I32(result, ModAcc + id)));

            Assert.Equal(0, ModAccFetchCompositeEvm(Handle, result, 10, out double rms, out double peak, out double rho, out double frequencyError, out double chipRateError, out double magnitudeError, out double phaseError));
            Assert.Equal(Vs(0, 1, 2, 3, 4, 5, 6), new[] { rms, peak, rho, frequencyError, chipRateError, magnitudeError, phaseError });

            Assert.Equal(0, ModAccFetchDataActiveCde(Handle, result, 10, out double cde, out int spreadingFactor, out int code, out int channels));
            // The int outputs are truncated numbers: (int)V(1) = (int)2.5 = 2, (int)3.5 = 3,
            // (int)4.5 = 4.
            Assert.Equal((V(0), 2, 3, 4), (cde, spreadingFactor, code, channels));

            var evm = new float[8];
            Assert.Equal(0, ModAccFetchEvmTrace(Handle, result, 10, out double x0, out double dx, ref evm, evm.Length, out int actual));
            // Four complex samples give eight numbers, so the EVM trace holds V(0)..V(7).
            Assert.Equal((0.5, 0.25, 8), (x0, dx, actual));
            Assert.Equal(Vs(0, 1, 2, 3, 4, 5, 6, 7), evm.Select(e => (double)e));

            var constellation = new ComplexSingle[4];
            Assert.Equal(0, ModAccFetchConstellationTrace(Handle, result, 10, ref constellation, constellation.Length, out actual));
            Assert.Equal(4, actual);
            // The constellation returns the analyzed samples unchanged.
            Assert.Equal(samples, constellation);
        }

        [Fact]
        public void TraceFetchesReportTheSizeAndWriteNoMoreThanAsked()
        {
            string result = Analyzed("sizes", Samples(4));
            float[] none = null;
            // A null buffer with capacity 0 only asks for the size, which is 8 for four samples.
            Assert.Equal(0, ModAccFetchEvmTrace(Handle, result, 10, out _, out _, ref none, 0, out int actual));
            Assert.Equal(8, actual);

            var trace = new[] { -1f, -1f, -1f };
            // Capacity 2 limits the write: only the first two elements change and the third keeps
            // -1, while actual still reports 8.
            Assert.Equal(0, CdaFetchMeanSymbolEvmTrace(Handle, result, 10, ref trace, 2, out actual));
            Assert.Equal(8, actual);
            Assert.Equal(new[] { (float)V(0), (float)V(1), -1f }, trace);
        }

        [Fact]
        public void FetchOfAResultNeverAnalyzedFails()
        {
            Assert.Equal(0, CreateSignalConfiguration(Handle, "signal::unanalyzed"));
            // Initiate makes the result "empty" without analyzing anything, so the ModAcc fetch on
            // it fails and the error text names that result.
            Assert.Equal(0, Initiate(Handle, "signal::unanalyzed", "empty"));
            int failure = ModAccFetchCompositeEvm(Handle, "signal::unanalyzed/result::empty", 10, out _, out _, out _, out _, out _, out _, out _);
            Assert.True(failure < 0);
            Assert.Equal(0, GetError(Handle, out int code, out string description));
            Assert.Equal(failure, code);
            Assert.Contains("empty", description);
        }

        [Fact]
        public void CdaHandsBackTheAnalyzedSamples()
        {
            var samples = Samples(4);
            string result = Analyzed("cda", samples);
            Assert.Equal(0, CdaConfigureSynchronizationModeAndOffset(Handle, result, 1, 2));
            Assert.Equal(0, CdaConfigureMeasurementChannel(Handle, result, 16, 5));
            Assert.Equal(0, CdaConfigurePowerUnit(Handle, result, 1));
            Assert.Equal(0, CdaConfigureAveraging(Handle, result, 1, 7));
            // Expected values follow the id list, each read at Cda + id; spreading factor 16 and
            // code 5 come from CdaConfigureMeasurementChannel.
            Assert.Equal(new[] { 1, 2, 16, 5, 1, 1, 7 }, new[] { SynchronizationMode, MeasurementOffset, SpreadingFactor, MeasurementChannelizationCode, PowerUnit, AveragingEnabled, AveragingCount }.Select(id => I32(result, Cda + id)));

            Assert.Equal(0, CdaFetchSymbolEvm(Handle, result, 10, out double rms, out double peak, out double frequencyError, out double chipRateError, out double magnitudeError, out double phaseError, out double power));
            Assert.Equal(Vs(0, 1, 2, 3, 4, 5, 6), new[] { rms, peak, frequencyError, chipRateError, magnitudeError, phaseError, power });

            var constellation = new ComplexSingle[4];
            Assert.Equal(0, CdaFetchSymbolConstellationTrace(Handle, result, 10, ref constellation, constellation.Length, out int actual));
            Assert.Equal(4, actual);
            Assert.Equal(samples, constellation);
        }

        [Fact]
        public void PvtHandsBackTheAnalyzedSamples()
        {
            string result = Analyzed("pvt", Samples(6));
            Assert.Equal(0, PvtConfigureMeasurementMethod(Handle, result, 1));
            Assert.Equal(0, PvtConfigureAveraging(Handle, result, 1, 5, 2));
            Assert.Equal(new[] { 1, 1, 5, 2 }, new[] { MeasurementMethod, AveragingEnabled, AveragingCount, AveragingType }.Select(id => I32(result, Pvt + id)));

            // status is (int)V(0) = (int)1.5 = 1, and the doubles continue from V(1).
            Assert.Equal(0, PvtFetchSegmentMeasurement(Handle, result, 10, out int status, out double margin, out double marginTime, out double mean, out double maximum, out double minimum));
            Assert.Equal(1, status);
            Assert.Equal(Vs(1, 2, 3, 4, 5), new[] { margin, marginTime, mean, maximum, minimum });

            int[] statuses = new int[2];
            double[] margins = new double[2], marginTimes = new double[2], means = new double[2], maximums = new double[2], minimums = new double[2];
            // Six arrays take consecutive numbers in turn, so element i starts at V(6i). That
            // gives statuses {(int)1.5, (int)7.5} = {1, 7}, margins V(1), V(7), and minimums V(5),
            // V(11).
            Assert.Equal(0, PvtFetchSegmentMeasurementArray(Handle, result, 10, ref statuses, ref margins, ref marginTimes, ref means, ref maximums, ref minimums, 2, out int actual));
            Assert.Equal(2, actual);
            Assert.Equal(new[] { 1, 7 }, statuses);
            Assert.Equal(Vs(1, 7), margins);
            Assert.Equal(Vs(5, 11), minimums);

            float[] signalPower = new float[6], absoluteLimit = new float[6];
            // Two traces alternate over the twelve numbers of six samples: signal power V(2i),
            // absolute limit V(2i+1).
            Assert.Equal(0, PvtFetchSignalPowerTrace(Handle, result, 10, out double x0, out double dx, ref signalPower, ref absoluteLimit, 6, out actual));
            Assert.Equal((0.5, 0.25, 6), (x0, dx, actual));
            Assert.Equal(Vs(0, 2, 4, 6, 8, 10), signalPower.Select(p => (double)p));
            Assert.Equal(Vs(1, 3, 5, 7, 9, 11), absoluteLimit.Select(p => (double)p));
        }

        [Fact]
        public void SlotPowerHandsBackTheAnalyzedSamples()
        {
            string result = Analyzed("slotpower", Samples(2));
            Assert.Equal(0, SlotPowerConfigureMeasurementLength(Handle, result, 3));
            // Read at SlotPower + MeasurementLength = 0x7000 + 12 = 0x700C.
            Assert.Equal(3, I32(result, SlotPower + MeasurementLength));

            double[] powers = new double[2], deltas = new double[2];
            // Powers and deltas alternate: powers V(0), V(2) and deltas V(1), V(3).
            Assert.Equal(0, SlotPowerFetchPowers(Handle, result, 10, ref powers, ref deltas, 2, out int actual));
            Assert.Equal(2, actual);
            Assert.Equal(Vs(0, 2), powers);
            Assert.Equal(Vs(1, 3), deltas);
        }
    }
}
