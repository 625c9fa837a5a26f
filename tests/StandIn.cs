/*
 * Gathers what the tests share: one default handle passed to every call, the numeric ids under
 * which configuration arguments are read back, and F64/I32 helpers that read an attribute.
 * Signal-level ids are fixed. A measurement's setting is addressed as its base plus a small
 * setting id; for example, Cda + PowerUnit = 0x5000 + 16 = 0x5010.
 */
using NationalInstruments.RFmx.InstrMX.Internal;
using Xunit;
using static NationalInstruments.RFmx.TdscdmaMX.Internal.RFmxTdscdmaMXNativeMethods;

namespace NationalInstruments.RFmx.TdscdmaMX.Tests
{
    /// <summary>
    /// The handle the tests pass, the ids under which stubs/niRFmxTDSCDMA.c keeps the configuration
    /// calls' arguments (its enum attribute_id), and reads of those attributes.
    /// </summary>
    static class StandIn
    {
        /// <summary>
        /// Default value that is never opened; every test passes this same handle.
        /// </summary>
        internal static readonly RFmxInstrMXHandle Handle = default;

        internal const int CenterFrequency = 0x1001, ReferenceLevel = 0x1003, ExternalAttenuation = 0x1005,
            NumberOfChannels = 0x1007, SlotIndex = 0x1008, ChannelType = 0x1009, SlotFormat = 0x100A,
            ModulationType = 0x100B, ChannelizationCode = 0x100C;

        /// <summary>
        /// IQPowerEdgeTrigger is not an id: it is the value TriggerType holds after an IQ power
        /// edge trigger is configured.
        /// </summary>
        internal const int TriggerType = 0x2001, TriggerDelay = 0x2002, TriggerEnabled = 0x2003,
            IQPowerEdgeTriggerSource = 0x2006, IQPowerEdgeTriggerSlope = 0x2007, IQPowerEdgeTriggerLevel = 0x2008,
            TriggerMinimumQuietTimeMode = 0x2009, TriggerMinimumQuietTimeDuration = 0x200A,
            IQPowerEdgeTriggerLevelType = 0x200B, IQPowerEdgeTrigger = 2;

        // A measurement's setting: the measurement's id plus the setting's.
        internal const int ModAcc = 0x4000, Cda = 0x5000, Pvt = 0x6000, SlotPower = 0x7000, Acp = 0x8000,
            Obw = 0x9000, Sem = 0xA000, Chp = 0xB000;

        /// <summary>
        /// Setting ids stay at 18 or below, far under 0x1000, so base plus id never reaches the
        /// next measurement's base.
        /// </summary>
        internal const int AveragingEnabled = 1, AveragingCount = 2, AveragingType = 3, MeasurementMethod = 4,
            RbwAuto = 5, Rbw = 6, RbwFilterType = 7, SweepTimeAuto = 8, SweepTimeInterval = 9,
            SynchronizationMode = 10, MeasurementOffset = 11, MeasurementLength = 12, SlotType = 13,
            SpreadingFactor = 14, MeasurementChannelizationCode = 15, PowerUnit = 16,
            NoiseCompensationEnabled = 17, NumberOfOffsets = 18;

        /// <summary>
        /// Asserts a status of 0 before returning, so a failed read fails the test instead of
        /// returning an unset value.
        /// </summary>
        internal static double F64(string selector, int id)
        {
            Assert.Equal(0, GetAttributeF64(Handle, selector, id, out double value));
            return value;
        }

        /// <summary>
        /// Same as F64 for int attributes; reads expected to fail call GetAttributeI32 directly
        /// instead.
        /// </summary>
        internal static int I32(string selector, int id)
        {
            Assert.Equal(0, GetAttributeI32(Handle, selector, id, out int value));
            return value;
        }
    }
}
