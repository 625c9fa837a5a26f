/*
 * Runs the TD-SCDMA wrapper calls end to end on one default handle. It creates a signal, sets RF,
 * analyzes an eight-symbol QPSK waveform into the named result qpsk, and fetches that result's
 * composite EVM and constellation. It then lists the named results and deletes a signal that was
 * never created, reading the error back with GetError. Check counts each negative status in the
 * shared failures counter, and the delete/GetError pair is judged by hand. The exit code is 0 only
 * when failures is still zero.
 */
using System;

using NationalInstruments.RFmx.InstrMX.Internal;
using static NationalInstruments.RFmx.TdscdmaMX.Internal.RFmxTdscdmaMXNativeMethods;

namespace NationalInstruments.RFmx.TdscdmaMX.Example
{
    /// <summary>
    /// Plays the caller of the wrappers: sets up a signal, analyzes a QPSK waveform, fetches its ModAcc
    /// results and reads an error back. Exits 0 when every call that should succeed did.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Incremented by Check and by the delete/GetError comparison; read at the end to pick both
        /// the closing message and the exit code.
        /// </summary>
        static int failures;

        /// <summary>
        /// Only a negative status counts as a failure, so 0 or any positive value passes and prints
        /// nothing.
        /// </summary>
        static void Check(string call, int status)
        {
            if (status < 0)
            {
                failures++;
                Console.WriteLine($"{call} failed with {status}");
            }
        }

        static int Main()
        {
            // Default-initialized handle that is never opened; the same value is passed to every
            // call below.
            RFmxInstrMXHandle instrument = default(RFmxInstrMXHandle);
            const string signal = "signal::example";
            // Evaluates to "signal::example/result::qpsk", which addresses the result that
            // AnalyzeIQ below writes under the name "qpsk".
            const string result = signal + "/result::qpsk";

            Check("CreateSignalConfiguration", CreateSignalConfiguration(instrument, signal));
            Check("ConfigureRF", ConfigureRF(instrument, signal, 2.01e9, -10, 0.5));
            Console.WriteLine("RF: center frequency 2.01e9 Hz, reference level -10 dBm, external attenuation 0.5 dB");

            // Symbol i carries the bits of i: bit 0 sets the sign of I, bit 1 the sign of Q.
            float amplitude = (float)Math.Sqrt(0.5);
            // Eight symbols cover the four points twice, and amplitude √0.5 ≈ 0.7071 gives each
            // point unit magnitude. For example, i = 3 gives (-0.7071, -0.7071) and i = 6 (binary
            // 110) gives (0.7071, -0.7071).
            ComplexSingle[] waveform = new ComplexSingle[8];
            for (int i = 0; i < waveform.Length; i++)
                waveform[i] = new ComplexSingle((i & 1) == 0 ? amplitude : -amplitude, (i & 2) == 0 ? amplitude : -amplitude);
            // x0 is 0 and the sample interval is 1/1.28e6 ≈ 0.78 µs. The name "qpsk" must match
            // the result part of the result selector used by the fetches.
            Check("AnalyzeIQ", AnalyzeIQ(instrument, signal, "qpsk", 0, 1 / 1.28e6, waveform, waveform.Length, true, out bool averagingDone));
            Console.WriteLine($"Analyzed {waveform.Length} QPSK symbols into result qpsk, averaging done: {averagingDone}");

            Check("ModAccFetchCompositeEvm", ModAccFetchCompositeEvm(instrument, result, 10, out double rmsEvm, out double peakEvm, out double rho, out double frequencyError, out double chipRateError, out double magnitudeError, out double phaseError));
            Console.WriteLine($"Composite EVM: rms {rmsEvm:0.####}, peak {peakEvm:0.####}, rho {rho:0.####}, frequency error {frequencyError:0.####}, chip rate error {chipRateError:0.####}, magnitude error {magnitudeError:0.####}, phase error {phaseError:0.####}");

            // The first call, with no array, asks only for the size.
            ComplexSingle[] constellation = null;
            // On this call size receives the number of points the result holds.
            Check("ModAccFetchConstellationTrace", ModAccFetchConstellationTrace(instrument, result, 10, ref constellation, 0, out int size));
            constellation = new ComplexSingle[size];
            // The buffer and its length go in, and size is overwritten with the reported count,
            // which the header line prints.
            Check("ModAccFetchConstellationTrace", ModAccFetchConstellationTrace(instrument, result, 10, ref constellation, size, out size));
            Console.WriteLine($"Constellation, {size} points:");
            foreach (ComplexSingle point in constellation)
                Console.WriteLine($"  ({point.Real:0.####}, {point.Imaginary:0.####})");

            // defaultResultExists comes back as an int flag, so it is printed as a comparison with
            // 1.
            Check("GetAllNamedResultNames", GetAllNamedResultNames(instrument, signal, out string resultNames, out int defaultResultExists));
            Console.WriteLine($"Named results: {resultNames}; default result exists: {defaultResultExists == 1}");

            // The status is kept so it can be matched against the pending error that GetError
            // reads next.
            int deleteStatus = DeleteSignalConfiguration(instrument, "missing");
            Check("GetError", GetError(instrument, out int errorCode, out string errorDescription));
            // Counts a failure if the delete of a signal never created succeeded, or if GetError
            // reports a code other than the one the delete returned.
            if (deleteStatus >= 0 || errorCode != deleteStatus)
                failures++;
            Console.WriteLine($"Deleting signal missing: error {errorCode}: {errorDescription}");

            Console.WriteLine(failures == 0 ? "Every call succeeded as expected." : $"{failures} calls did not do as expected.");
            // Exit code 0 on full success, 1 otherwise.
            return failures == 0 ? 0 : 1;
        }
    }
}
