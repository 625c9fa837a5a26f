/*
 * Checks the spectral measurements ACP, OBW, SEM and CHP. Their configure calls store each
 * argument at the measurement's base id plus a setting id, and their fetches hand back numbers
 * taken in order from a spectrum analyzed beforehand. Analyzed creates a signal, analyzes the
 * values V(0)..V(count-1) with start 1.9e9 and spacing 1e3, and returns the result selector. Each
 * test configures, reads settings back through Ints or F64, and compares the fetches with V.
 * Scalar fetches return the first values in parameter order, while fetches that fill several
 * arrays take consecutive values in turn across those arrays.
 */
using System.Linq;
using Xunit;
using static NationalInstruments.RFmx.TdscdmaMX.Internal.RFmxTdscdmaMXNativeMethods;
using static NationalInstruments.RFmx.TdscdmaMX.Tests.StandIn;

namespace NationalInstruments.RFmx.TdscdmaMX.Tests
{
    public class AcpObwSemChpTests
    {
        // The spectrum's value k is V(k).
        static double V(int k) => k - 10.25;

        /// <summary>
        /// Maps each index through V, so Vs(0, 1) is {-10.25, -9.25}.
        /// </summary>
        static double[] Vs(params int[] ks) => ks.Select(V).ToArray();

        /// <summary>
        /// Widens float traces so they compare with V's doubles. Values such as -10.25 or 4.75 are
        /// exact in float, so nothing is lost.
        /// </summary>
        static double[] Doubles(float[] values) => values.Select(v => (double)v).ToArray();

        /// <summary>Creates the signal, analyzes a spectrum of count values into its result "s" and returns that result's selector.</summary>
        static string Analyzed(string signal, int count)
        {
            // Element k holds V(k); with count 8 the values run -10.25, -9.25, ..., -3.25.
            float[] spectrum = Enumerable.Range(0, count).Select(k => (float)V(k)).ToArray();
            Assert.Equal(0, CreateSignalConfiguration(Handle, "signal::" + signal));
            // The start 1.9e9 and spacing 1e3 are what the trace fetches later return as x0 and
            // dx.
            Assert.Equal(0, AnalyzeSpectrum(Handle, "signal::" + signal, "s", 1.9e9, 1e3, spectrum, count, true, out _));
            return "signal::" + signal + "/result::s";
        }

        /// <summary>
        /// Reads each setting at measurement + id; for example, Acp + AveragingCount = 0x8000 + 2 =
        /// 0x8002.
        /// </summary>
        static int[] Ints(string result, int measurement, params int[] ids) => ids.Select(id => I32(result, measurement + id)).ToArray();

        [Fact]
        public void AcpHandsBackTheAnalyzedSpectrum()
        {
            string result = Analyzed("acp", 8);
            Assert.Equal(0, AcpConfigureAveraging(Handle, result, 1, 8, 2));
            Assert.Equal(0, AcpConfigureMeasurementMethod(Handle, result, 3));
            Assert.Equal(0, AcpConfigureNoiseCompensationEnabled(Handle, result, 1));
            Assert.Equal(0, AcpConfigureNumberOfOffsets(Handle, result, 4));
            Assert.Equal(0, AcpConfigureRbwFilter(Handle, result, 0, 30e3, 5));
            Assert.Equal(0, AcpConfigureSweepTime(Handle, result, 0, 0.001));
            // The expected order follows the id list. AcpConfigureAveraging's 1, 8, 2 land under
            // AveragingEnabled, AveragingCount and AveragingType. The RBW call's 0 and 5 go under
            // RbwAuto and RbwFilterType (its 30e3 under Rbw), and the sweep time's 0 goes under
            // SweepTimeAuto.
            Assert.Equal(new[] { 1, 8, 2, 3, 1, 4, 0, 5, 0 }, Ints(result, Acp, AveragingEnabled, AveragingCount, AveragingType, MeasurementMethod, NoiseCompensationEnabled, NumberOfOffsets, RbwAuto, RbwFilterType, SweepTimeAuto));
            Assert.Equal((30e3, 0.001), (F64(result, Acp + Rbw), F64(result, Acp + SweepTimeInterval)));

            Assert.Equal(0, AcpFetchOffsetMeasurement(Handle, result, 10, out double lowerRelative, out double upperRelative, out double lowerAbsolute, out double upperAbsolute));
            // The four offset results are the first four spectrum values, in parameter order.
            Assert.Equal(Vs(0, 1, 2, 3), new[] { lowerRelative, upperRelative, lowerAbsolute, upperAbsolute });

            var trace = new float[4];
            // With 2 passed, the four-element trace receives V(2) through V(5).
            Assert.Equal(0, AcpFetchAbsolutePowersTrace(Handle, result, 10, 2, out double x0, out double dx, ref trace, trace.Length, out int actual));
            // actual reports all 8 analyzed values even though only 4 fit in the buffer.
            Assert.Equal((1.9e9, 1e3, 8), (x0, dx, actual));
            Assert.Equal(Vs(2, 3, 4, 5), Doubles(trace));
        }

        [Fact]
        public void ObwHandsBackTheAnalyzedSpectrum()
        {
            string result = Analyzed("obw", 6);
            Assert.Equal(0, ObwConfigureAveraging(Handle, result, 1, 6, 3));
            Assert.Equal(0, ObwConfigureRbwFilter(Handle, result, 1, 10e3, 2));
            Assert.Equal(0, ObwConfigureSweepTime(Handle, result, 1, 0.002));
            // ObwConfigureRbwFilter's 1 and 2 are read back as RbwAuto and RbwFilterType, with
            // 10e3 under Obw + Rbw = 0x9006.
            Assert.Equal(new[] { 1, 6, 3, 1, 2, 1 }, Ints(result, Obw, AveragingEnabled, AveragingCount, AveragingType, RbwAuto, RbwFilterType, SweepTimeAuto));
            Assert.Equal((10e3, 0.002), (F64(result, Obw + Rbw), F64(result, Obw + SweepTimeInterval)));

            Assert.Equal(0, ObwFetchMeasurement(Handle, result, 10, out double bandwidth, out double power, out double start, out double stop));
            Assert.Equal(Vs(0, 1, 2, 3), new[] { bandwidth, power, start, stop });

            var spectrum = new float[6];
            Assert.Equal(0, ObwFetchSpectrum(Handle, result, 10, out double x0, out double dx, ref spectrum, spectrum.Length, out int actual));
            Assert.Equal((1.9e9, 1e3, 6), (x0, dx, actual));
            // The spectrum fetch copies all six analyzed values unchanged.
            Assert.Equal(Vs(0, 1, 2, 3, 4, 5), Doubles(spectrum));
        }

        [Fact]
        public void SemHandsBackTheAnalyzedSpectrum()
        {
            // Thirty values are enough for the three ten-point traces below, which draw from the
            // spectrum interleaved.
            string result = Analyzed("sem", 30);
            Assert.Equal(0, SemConfigureAveraging(Handle, result, 1, 4, 1));
            Assert.Equal(0, SemConfigureSweepTime(Handle, result, 0, 0.003));
            Assert.Equal(new[] { 1, 4, 1, 0 }, Ints(result, Sem, AveragingEnabled, AveragingCount, AveragingType, SweepTimeAuto));
            Assert.Equal(0.003, F64(result, Sem + SweepTimeInterval));

            float[] spectrum = new float[10], relativeMask = new float[10], absoluteMask = new float[10];
            Assert.Equal(0, SemFetchSpectrum(Handle, result, 10, out double x0, out double dx, ref spectrum, ref relativeMask, ref absoluteMask, 10, out int actual));
            Assert.Equal((1.9e9, 1e3, 10), (x0, dx, actual));
            // The three traces take consecutive values in turn: spectrum V(3i), relative mask
            // V(3i+1), absolute mask V(3i+2). For example, i = 2 gives V(6), V(7), V(8).
            Assert.Equal(Enumerable.Range(0, 10).Select(i => V(3 * i)), Doubles(spectrum));
            Assert.Equal(Enumerable.Range(0, 10).Select(i => V(3 * i + 1)), Doubles(relativeMask));
            Assert.Equal(Enumerable.Range(0, 10).Select(i => V(3 * i + 2)), Doubles(absoluteMask));

            int[] status = new int[6];
            double[] margin = new double[6], marginFrequency = new double[6], marginAbsolute = new double[6], marginRelative = new double[6];
            // Five arrays of six elements use all 30 values, five per element i.
            Assert.Equal(0, SemFetchLowerOffsetMarginArray(Handle, result, 10, ref status, ref margin, ref marginFrequency, ref marginAbsolute, ref marginRelative, 6, out actual));
            Assert.Equal(6, actual);
            // The int status is V(5i) truncated toward zero, so i = 0 gives (int)-10.25 = -10 and
            // i = 3 gives (int)4.75 = 4.
            Assert.Equal(Enumerable.Range(0, 6).Select(i => (int)V(5 * i)), status);
            Assert.Equal(Enumerable.Range(0, 6).Select(i => V(5 * i + 1)), margin);
            Assert.Equal(Enumerable.Range(0, 6).Select(i => V(5 * i + 4)), marginRelative);
        }

        [Fact]
        public void ChpHandsBackTheAnalyzedSpectrum()
        {
            string result = Analyzed("chp", 5);
            Assert.Equal(0, ChpConfigureAveraging(Handle, result, 0, 3, 4));
            Assert.Equal(0, ChpConfigureRbwFilter(Handle, result, 0, 1e5, 6));
            Assert.Equal(0, ChpConfigureSweepTime(Handle, result, 1, 0.004));
            Assert.Equal(new[] { 0, 3, 4, 0, 6, 1 }, Ints(result, Chp, AveragingEnabled, AveragingCount, AveragingType, RbwAuto, RbwFilterType, SweepTimeAuto));
            Assert.Equal((1e5, 0.004), (F64(result, Chp + Rbw), F64(result, Chp + SweepTimeInterval)));

            Assert.Equal(0, ChpFetchCarrierAbsolutePower(Handle, result, 10, out double power));
            // The carrier power is the spectrum's first value, V(0) = -10.25.
            Assert.Equal(V(0), power);

            var spectrum = new float[5];
            Assert.Equal(0, ChpFetchSpectrum(Handle, result, 10, out double x0, out double dx, ref spectrum, spectrum.Length, out int actual));
            Assert.Equal((1.9e9, 1e3, 5), (x0, dx, actual));
            Assert.Equal(Vs(0, 1, 2, 3, 4), Doubles(spectrum));
        }
    }
}
