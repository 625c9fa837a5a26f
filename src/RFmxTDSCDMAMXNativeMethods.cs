/*
 * Bridges managed code to the native TD-SCDMA measurement library named by NativeDllName. Private
 * extern declarations mirror each native entry point, and internal static wrappers forward to
 * them, returning the native int status untouched so callers decide how to report failures. Most
 * wrappers pass arguments straight through. The rest adapt types: they turn bool into 1 or 0 and
 * int flags back into bool, pin float arrays with fixed to get raw pointers, or call a native
 * function twice, first to learn a text length and then to fill a StringBuilder of that capacity.
 * The class holds no state between calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

using NationalInstruments.RFmx.InstrMX;
using NationalInstruments.RFmx.InstrMX.Internal;

namespace NationalInstruments.RFmx.TdscdmaMX.Internal
{
    /// <summary>
    /// SuppressUnmanagedCodeSecurity removes the runtime's per-call permission check on each extern
    /// below, and SecurityCritical marks the class as code that makes such calls. Both attributes
    /// apply to every member, so a P/Invoke moved out of this class loses them.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    static class RFmxTdscdmaMXNativeMethods
    {
        /// <summary>
        /// Every DllImport in the class binds through this one constant, so all entry points must
        /// come from the same library. The loader resolves this bare file name through the normal
        /// native library search, and changing it here redirects every call together.
        /// </summary>
        const string NativeDllName = "niRFmxTDSCDMA.dll";

        #region P/Invokes
        /// <summary>
        /// All externs use StdCall, which must match the native exports in a 32-bit process and is
        /// ignored in a 64-bit one. No CharSet is given, so string parameters use the DllImport
        /// default of ANSI. The int return is a status code that the wrappers hand back unchanged;
        /// the string-reading wrappers treat a negative value as failure.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_GetAttributeF64(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out double attrVal);

        /// <summary>
        /// attrVal is filled through a pointer to the caller's variable. Integer attributes that
        /// stand for enumerations or on/off settings arrive as raw int values, which the caller
        /// casts or compares itself.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_GetAttributeI32(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out int attrVal);

        /// <summary>
        /// GetAttributeString calls this twice. The first call passes arraySize 0 and a null
        /// StringBuilder only to read the required size from the return value; the second passes a
        /// buffer of that capacity. arraySize is the only length the native side receives, so it
        /// must not exceed the StringBuilder's capacity.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention=CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_GetAttributeString(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, int arraySize, StringBuilder attrVal);

        /// <summary>
        /// attrVal goes in by value, so nothing is written back to the caller; the outcome comes
        /// back through the returned status.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SetAttributeF64(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, double attrVal);

        /// <summary>
        /// Same shape as the double setter but with an int value; enumerated and on/off attributes
        /// are set here using their raw integer codes.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SetAttributeI32(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, int attrVal);

        /// <summary>
        /// attrVal is an input string, so the marshaller hands the native side a temporary ANSI
        /// copy that exists only for the duration of the call.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SetAttributeString(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, string attrVal);

        /// <summary>
        /// Unlike most entry points, this one takes two names in place of a selector string; both
        /// marshal as ANSI strings.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CloneSignalConfiguration(RFmxInstrMXHandle instrumentHandle, string oldSignalName, string newSignalName);

        /// <summary>
        /// The target is given by signalName alone, with no selector string.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_DeleteSignalConfiguration(RFmxInstrMXHandle instrumentHandle, string signalName);

        /// <summary>
        /// errorCode comes back through out even when the buffer is null and its size is 0.
        /// GetError relies on this to skip the second, text-filling call when the code is 0.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_GetError(RFmxInstrMXHandle instrumentHandle, out int errorCode, int errorDescriptionBufferSize, StringBuilder errorDescription);

        /// <summary>
        /// Unlike GetError, the code to describe is an input here, so text can be looked up for any
        /// status value, including one returned earlier by another wrapper.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_GetErrorString(RFmxInstrMXHandle instrumentHandle, int errorCode, int errorDescriptionBufferSize, StringBuilder errorDescription);

        /// <summary>
        /// Takes only the handle and selector; the selector string alone decides which measurements
        /// the call reaches.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_AbortMeasurements(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// measurementInterval goes in by value and referenceLevel comes back through out, so one
        /// call both takes the interval and returns the resulting level.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_AutoLevel(RFmxInstrMXHandle instrumentHandle, string selectorString, double measurementInterval, out double referenceLevel);

        /// <summary>
        /// done arrives as an int; CheckMeasurementStatus converts it to bool, so any nonzero value
        /// reads as true.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CheckMeasurementStatus(RFmxInstrMXHandle instrumentHandle, string selectorString, out int done);

        /// <summary>
        /// There is no resultName parameter, so anything to be cleared can only be named through
        /// the selector string.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ClearAllNamedResults(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// As with the clear-all call, the selector string is the only way to name which result is
        /// meant.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ClearNamedResult(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// Control call with only handle and selector; any staging it performs is scoped by the
        /// selector string.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_Commit(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// resultName is a separate ANSI string from the selector; both exist only for the duration
        /// of the call.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_Initiate(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName);

        /// <summary>
        /// Scope of the reset is carried entirely by the selector string.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ResetToDefault(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// measurement and enableAllTraces are both int at this boundary; SelectMeasurements turns
        /// its bool into 1 or 0 before calling.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SelectMeasurements(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurement, int enableAllTraces);

        /// <summary>
        /// timeout is a double passed by value; the calling managed thread stays blocked inside
        /// this P/Invoke for as long as the native side waits.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_WaitForMeasurementComplete(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_AnalyzeIQ1Waveform(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, [In]ComplexSingle[] complexWaveformData, int arraySize, int reset, long reserved);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_AnalyzeSpectrum1Waveform(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, [In]float[] spectrumData, int arraySize, int reset, long reserved);

        /// <summary>
        /// Only handle and selector are passed, so any name for the new configuration has to be
        /// carried in the selector string.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CreateSignalConfiguration(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// Takes no trigger parameters; the selector string decides what is affected.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_DisableTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString);

        /// <summary>
        /// enableTrigger is an int here; ConfigureSoftwareEdgeTrigger converts its bool to 1 or 0.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgSoftwareEdgeTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString, double triggerDelay, int enableTrigger);

        /// <summary>
        /// digitalEdgeTriggerSource is an ANSI string and digitalEdgeTriggerEdge a raw int code; of
        /// these parameters, the wrapper converts only enableTrigger.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgDigitalEdgeTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString, string digitalEdgeTriggerSource, int digitalEdgeTriggerEdge, double triggerDelay, int enableTrigger);

        /// <summary>
        /// Ten parameters bind by position only. Swapping iqPowerEdgeTriggerLevel with
        /// triggerDelay, or two of the int modes, in this declaration would still compile and would
        /// send wrong values.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgIQPowerEdgeTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString, string iqPowerEdgeTriggerSource, int iqPowerEdgeTriggerSlope, double iqPowerEdgeTriggerLevel, double triggerDelay, int triggerMinimumQuietTimeMode, double triggerMinimumQuietTimeDuration, int iqPowerEdgeTriggerLevelType, int enableTrigger);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_AnalyzeIQ(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, [In]ComplexSingle[] complexWaveformData, int arraySize, int reset, out int averagingDone);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_AnalyzeSpectrum(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, [In]float[] spectrumData, int arraySize, int reset, out int averagingDone);

        /// <summary>
        /// Three adjacent ints bind by position. measurementOffset and measurementLength share a
        /// type, so a mismatch in order with the native export would go unnoticed by the compiler.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccCfgSynchronizationModeAndInterval(RFmxInstrMXHandle instrumentHandle, string selectorString, int synchronizationMode, int measurementOffset, int measurementLength);

        /// <summary>
        /// averagingEnabled stays an int all the way through, unlike the bool enable flags
        /// elsewhere, so callers supply the native integer code themselves.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccCfgAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount);

        /// <summary>
        /// The three ints are passed in declared order: the auto-detection mode first, then the
        /// user count, then the shift.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgMidambleShift(RFmxInstrMXHandle instrumentHandle, string selectorString, int midambleAutoDetectionMode, int maximumNumberOfUsers, int midambleShift);

        /// <summary>
        /// A single int mode code passes through unchanged; the wrapper adds no mapping from an
        /// enumeration.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgChannelConfigurationMode(RFmxInstrMXHandle instrumentHandle, string selectorString, int channelConfigurationMode);

        /// <summary>
        /// externalAttenuation is a double by value; ConfigureRF can set the same quantity together
        /// with frequency and level in one call.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgExternalAttenuation(RFmxInstrMXHandle instrumentHandle, string selectorString, double externalAttenuation);

        /// <summary>
        /// centerFrequency is a double; ConfigureFrequencyChannelNumber offers a channel-number
        /// alternative taking an int.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgFrequency(RFmxInstrMXHandle instrumentHandle, string selectorString, double centerFrequency);

        /// <summary>
        /// numberOfChannels is a plain int count, passed without range checks on the managed side.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgNumberOfChannels(RFmxInstrMXHandle instrumentHandle, string selectorString, int numberOfChannels);

        /// <summary>
        /// The scrambling code is passed as an int with no managed-side validation.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgUplinkScramblingCode(RFmxInstrMXHandle instrumentHandle, string selectorString, int uplinkScramblingCode);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgUserDefinedChannelArray(RFmxInstrMXHandle instrumentHandle, string selectorString, [In]int[] slotIndex, [In]int[] channelType, [In]int[] slotFormat, [In]int[] modulationType, [In]int[] channelizationCode, int arraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgUserDefinedChannel(RFmxInstrMXHandle instrumentHandle, string selectorString, int slotIndex, int channelType, int slotFormat, int modulationType, int channelizationCode);

        /// <summary>
        /// Three doubles in a row bind by position, so their order here must match the native
        /// export exactly: frequency, then reference level, then attenuation.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgRF(RFmxInstrMXHandle instrumentHandle, string selectorString, double centerFrequency, double referenceLevel, double externalAttenuation);

        /// <summary>
        /// Single double by value; CfgRF also carries a reference level as its second double.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgReferenceLevel(RFmxInstrMXHandle instrumentHandle, string selectorString, double referenceLevel);

        /// <summary>
        /// measurementMethod is a raw int code; the PVT prefix groups this with the other PVT entry
        /// points below.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_PVTCfgMeasurementMethod(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurementMethod);

        /// <summary>
        /// Averaging setters for PVT, SEM, CHP, OBW and ACP share this five-argument shape:
        /// enabled, count and type are all ints, with no bool conversion.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_PVTCfgAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType);

        /// <summary>
        /// Same averaging shape as PVT; averagingEnabled is an int code, not a bool.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMCfgAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType);

        /// <summary>
        /// sweepTimeAuto is an int flag and sweepTimeInterval a double, passed in that order.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMCfgSweepTime(RFmxInstrMXHandle instrumentHandle, string selectorString, int sweepTimeAuto, double sweepTimeInterval);

        /// <summary>
        /// CHP averaging follows the shared shape: enabled, count and type as ints.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CHPCfgAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType);

        /// <summary>
        /// rbwAuto and rbwFilterType are int codes on either side of the double rbw; OBW and ACP
        /// have the same layout.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CHPCfgRBWFilter(RFmxInstrMXHandle instrumentHandle, string selectorString, int rbwAuto, double rbw, int rbwFilterType);

        /// <summary>
        /// Same sweep-time layout as SEM: an int auto flag, then a double interval.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CHPCfgSweepTime(RFmxInstrMXHandle instrumentHandle, string selectorString, int sweepTimeAuto, double sweepTimeInterval);

        /// <summary>
        /// OBW averaging, identical in shape to the other averaging setters.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_OBWCfgAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType);

        /// <summary>
        /// Same RBW layout as CHP: int auto flag, double bandwidth, int filter type.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_OBWCfgRBWFilter(RFmxInstrMXHandle instrumentHandle, string selectorString, int rbwAuto, double rbw, int rbwFilterType);

        /// <summary>
        /// OBW sweep time: an int flag followed by a double interval.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_OBWCfgSweepTime(RFmxInstrMXHandle instrumentHandle, string selectorString, int sweepTimeAuto, double sweepTimeInterval);

        /// <summary>
        /// ACP averaging, identical in shape to the other averaging setters.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ACPCfgAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType);

        /// <summary>
        /// measurementMethod is a raw int code, as in the PVT method setter.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ACPCfgMeasurementMethod(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurementMethod);

        /// <summary>
        /// noiseCompensationEnabled is an int here and in its wrapper, so callers pass the integer
        /// code directly.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ACPCfgNoiseCompensationEnabled(RFmxInstrMXHandle instrumentHandle, string selectorString, int noiseCompensationEnabled);

        /// <summary>
        /// numberOfOffsets is a plain int with no managed-side range check.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ACPCfgNumberOfOffsets(RFmxInstrMXHandle instrumentHandle, string selectorString, int numberOfOffsets);

        /// <summary>
        /// Same RBW layout as CHP and OBW.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ACPCfgRBWFilter(RFmxInstrMXHandle instrumentHandle, string selectorString, int rbwAuto, double rbw, int rbwFilterType);

        /// <summary>
        /// Same sweep-time layout as SEM, CHP and OBW.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ACPCfgSweepTime(RFmxInstrMXHandle instrumentHandle, string selectorString, int sweepTimeAuto, double sweepTimeInterval);

        /// <summary>
        /// Unlike the ModAcc variant, this one takes no measurementLength, only mode and offset.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDACfgSynchronizationModeAndOffset(RFmxInstrMXHandle instrumentHandle, string selectorString, int synchronizationMode, int measurementOffset);

        /// <summary>
        /// spreadingFactor and channelizationCode are adjacent ints and bind by position.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDACfgMeasurementChannel(RFmxInstrMXHandle instrumentHandle, string selectorString, int spreadingFactor, int channelizationCode);

        /// <summary>
        /// powerUnit is a raw int code.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDACfgPowerUnit(RFmxInstrMXHandle instrumentHandle, string selectorString, int powerUnit);

        /// <summary>
        /// CDA averaging has no averagingType argument, matching ModAcc rather than the
        /// five-argument averaging setters.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDACfgAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount);

        /// <summary>
        /// pilotCode passes as an int unchanged.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgPilot(RFmxInstrMXHandle instrumentHandle, string selectorString, int pilotCode);

        /// <summary>
        /// slotType is a raw int code.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccCfgSlotType(RFmxInstrMXHandle instrumentHandle, string selectorString, int slotType);

        /// <summary>
        /// measurementLength is an int here, unlike the double sweep intervals elsewhere.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SlotPowerCfgMeasurementLength(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurementLength);

        /// <summary>
        /// referenceLevelUnits is a raw int code.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgReferenceLevelUnits(RFmxInstrMXHandle instrumentHandle, string selectorString, int referenceLevelUnits);

        /// <summary>
        /// Shares its first and last parameters with CfgMidambleShift but takes midambleCode in the
        /// middle position instead of a user count.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgMidamble(RFmxInstrMXHandle instrumentHandle, string selectorString, int midambleAutoDetectionMode, int midambleCode, int midambleShift);

        /// <summary>
        /// Three out doubles bind by position; ModAccFetchIQImpairments has the same layout for a
        /// different measurement.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchIQImpairments(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double iqOriginOffset, out double iqGainImbalance, out double iqQuadratureError);

        /// <summary>
        /// Six out doubles of one type: a mismatch in their order against the native export would
        /// silently swap results without any compile error.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchCodeDomainPower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanTotalPower, out double meanTotalActivePower, out double meanActivePower, out double maximumPeakActivePower, out double meanInactivePower, out double maximumPeakInactivePower);

        /// <summary>
        /// Seven out doubles in a fixed order; frequencyError and chipRateError sit in the middle,
        /// unlike ModAccFetchCompositeEVM, where they follow rho.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchSymbolEVM(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanRmsSymbolEvm, out double maximumPeakSymbolEvm, out double frequencyError, out double chipRateError, out double meanRmsSymbolMagnitudeError, out double meanRmsSymbolPhaseError, out double meanSymbolPower);

        /// <summary>
        /// One out double; CHPFetchCarrierAbsolutePower has the identical shape.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ACPFetchCarrierAbsolutePower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double carrierAbsolutePower);

        /// <summary>
        /// Four out doubles ordered lower relative, upper relative, lower absolute, upper absolute;
        /// ACPFetchOffsetMeasurementArray keeps the same order for its arrays.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ACPFetchOffsetMeasurement(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double lowerRelativePower, out double upperRelativePower, out double lowerAbsolutePower, out double upperAbsolutePower);

        /// <summary>
        /// Four out doubles bound by position.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_OBWFetchMeasurement(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double occupiedBandwidth, out double absolutePower, out double startFrequency, out double stopFrequency);

        /// <summary>
        /// measurementStatus comes back as a raw int, not converted to bool or an enumeration.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_PVTFetchMeasurementStatus(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int measurementStatus);

        /// <summary>
        /// Two out doubles: on power first, then off power.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_PVTFetchPowers(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanAbsoluteOnPower, out double meanAbsoluteOffPower);

        /// <summary>
        /// One out int followed by five out doubles; PVTFetchSegmentMeasurementArray returns the
        /// same fields as arrays in the same order.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_PVTFetchSegmentMeasurement(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int segmentStatus, out double segmentMargin, out double segmentMarginTime, out double segmentMeanAbsolutePower, out double segmentMaximumAbsolutePower, out double segmentMinimumAbsolutePower);

        /// <summary>
        /// Same single-double shape as the ACP carrier power fetch.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CHPFetchCarrierAbsolutePower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double carrierAbsolutePower);

        /// <summary>
        /// Four out ints; ModAccFetchDetectedChannelArray returns the same four as arrays.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchDetectedChannel(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int detectedSlotIndex, out int detectedSpreadingFactor, out int detectedModulationType, out int detectedChannelizationCode);

        /// <summary>
        /// Five out doubles; the midamble and pilot EVM fetches share this layout.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchDataEVM(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double rmsDataEvm, out double peakDataEvm, out double dataRho, out double rmsDataMagnitudeError, out double rmsDataPhaseError);

        /// <summary>
        /// Three out doubles: midamble power, then the two data field powers.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchMidambleAndDataPower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double midamblePower, out double dataField1Power, out double dataField2Power);

        /// <summary>
        /// Same layout as the CDA IQ impairments fetch.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchIQImpairments(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double iqOriginOffset, out double iqGainImbalance, out double iqQuadratureError);

        /// <summary>
        /// numberOfDetectedChannels is a count returned as an int.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchNumberOfDetectedChannels(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int numberOfDetectedChannels);

        /// <summary>
        /// Seven out doubles; here frequencyError and chipRateError follow compositeRho.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchCompositeEVM(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double rmsCompositeEvm, out double peakCompositeEvm, out double compositeRho, out double frequencyError, out double chipRateError, out double rmsCompositeMagnitudeError, out double rmsCompositePhaseError);

        /// <summary>
        /// Same five-double layout as the data EVM fetch.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchMidambleEVM(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double rmsMidambleEvm, out double peakMidambleEvm, out double midambleRho, out double rmsMidambleMagnitudeError, out double rmsMidamblePhaseError);

        /// <summary>
        /// Mixes one out double with two out ints, so the marshalling types enforce part of the
        /// order.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchDataCDE(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double maximumPeakDataCde, out int peakDataCdeSpreadingFactor, out int peakDataCdeCode);

        /// <summary>
        /// Adds a fourth out, the int channel count, to the CDE layout.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchDataActiveCDE(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double maximumPeakDataActiveCde, out int peakDataActiveCdeSpreadingFactor, out int peakDataActiveCdeCode, out int peakDataActiveCdeNumberOfChannels);

        /// <summary>
        /// Same layout as the data CDE fetch.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchDataRCDE(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double maximumPeakDataRcde, out int peakDataRcdeSpreadingFactor, out int peakDataRcdeCode);

        /// <summary>
        /// One out double.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMFetchCarrierAbsoluteIntegratedPower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double carrierAbsoluteIntegratedPower);

        /// <summary>
        /// One out int status followed by four out doubles; the upper-offset variant has the same
        /// layout.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMFetchLowerOffsetMargin(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int measurementStatus, out double margin, out double marginFrequency, out double marginAbsolutePower, out double marginRelativePower);

        /// <summary>
        /// Five out doubles of one type bound by position.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMFetchLowerOffsetPower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double absoluteIntegratedPower, out double relativeIntegratedPower, out double absolutePeakPower, out double peakFrequency, out double relativePeakPower);

        /// <summary>
        /// measurementStatus is a raw int.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMFetchMeasurementStatus(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int measurementStatus);

        /// <summary>
        /// Mirror of the lower-offset margin fetch.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMFetchUpperOffsetMargin(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int measurementStatus, out double margin, out double marginFrequency, out double marginAbsolutePower, out double marginRelativePower);

        /// <summary>
        /// Mirror of the lower-offset power fetch.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMFetchUpperOffsetPower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double absoluteIntegratedPower, out double relativeIntegratedPower, out double absolutePeakPower, out double peakFrequency, out double relativePeakPower);

        /// <summary>
        /// Same five-double layout as the data and midamble EVM fetches.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchPilotEVM(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double rmsPilotEvm, out double peakPilotEvm, out double pilotRho, out double rmsPilotMagnitudeError, out double rmsPilotPhaseError);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchMeanSymbolEVMTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]float[] meanSymbolEvm, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchMeanSymbolMagnitudeErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]float[] meanSymbolMagnitudeError, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchMeanSymbolPhaseErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]float[] meanSymbolPhaseError, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchSymbolConstellationTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]ComplexSingle[] symbolConstellation, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchMeanCodeDomainPowerTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]float[] meanCodeDomainPowers, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchMaximumSymbolEVMTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]float[] maximumSymbolEvm, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchMaximumSymbolMagnitudeErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]float[] maximumSymbolMagnitudeError, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchMaximumSymbolPhaseErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]float[] maximumSymbolPhaseError, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CDAFetchMaximumCodeDomainPowerTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]float[] maximumCodeDomainPowers, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ACPFetchOffsetMeasurementArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]double[] lowerRelativePower, [Out]double[] upperRelativePower, [Out]double[] lowerAbsolutePower, [Out]double[] upperAbsolutePower, int arraySize, out int actualArraySize);

        /// <summary>
        /// Declared with a raw float pointer, so the call needs an unsafe context. AcpFetchSpectrum
        /// supplies the pointer by pinning its array with fixed, and arraySize is the only bound
        /// the native side receives for it.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_ACPFetchSpectrum(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* spectrum, int arraySize, out int actualArraySize);

        /// <summary>
        /// Pointer-based like the ACP spectrum; ObwFetchSpectrum pins its array to supply the
        /// pointer.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_OBWFetchSpectrum(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* spectrum, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_PVTFetchSegmentMeasurementArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]int[] segmentStatus, [Out]double[] segmentMargin, [Out]double[] segmentMarginTime, [Out]double[] segmentMeanAbsolutePower, [Out]double[] segmentMaximumAbsolutePower, [Out]double[] segmentMinimumAbsolutePower, int arraySize, out int actualArraySize);

        /// <summary>
        /// Two pointers share one arraySize, so each buffer behind them has to hold at least that
        /// many floats.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_PVTFetchSignalPowerTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* signalPower, float* absoluteLimit, int arraySize, out int actualArraySize);

        /// <summary>
        /// Pointer-based spectrum fetch; ChpFetchSpectrum pins its array for the call.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_CHPFetchSpectrum(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* spectrum, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchDetectedChannelArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]int[] detectedSlotIndex, [Out]int[] detectedSpreadingFactor, [Out]int[] detectedModulationType, [Out]int[] detectedChannelizationCode, int arraySize, out int actualArraySize);

        /// <summary>
        /// Pointer-based trace fetch with x0 and dx returned through out.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_ModAccFetchEVMTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* evm, int arraySize, out int actualArraySize);

        /// <summary>
        /// Same pointer layout as the EVM trace.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_ModAccFetchMagnitudeErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* magnitudeError, int arraySize, out int actualArraySize);

        /// <summary>
        /// Same pointer layout as the EVM trace.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_ModAccFetchPhaseErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* phaseError, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchConstellationTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]ComplexSingle[] constellation, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchCodeDomainErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]float[] codeDomainError, int arraySize, out int actualArraySize);

        /// <summary>
        /// Same pointer layout as the EVM trace.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_ModAccFetchMaximumEVMTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* maximumEvm, int arraySize, out int actualArraySize);

        /// <summary>
        /// Same pointer layout as the EVM trace.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_ModAccFetchMaximumMagnitudeErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* maximumMagnitudeError, int arraySize, out int actualArraySize);

        /// <summary>
        /// Same pointer layout as the EVM trace.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_ModAccFetchMaximumPhaseErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* maximumPhaseError, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ModAccFetchMaximumCodeDomainErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]float[] maximumCodeDomainError, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMFetchLowerOffsetMarginArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]int[] measurementStatus, [Out]double[] margin, [Out]double[] marginFrequency, [Out]double[] marginAbsolutePower, [Out]double[] marginRelativePower, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMFetchLowerOffsetPowerArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]double[] absoluteIntegratedPower, [Out]double[] relativeIntegratedPower, [Out]double[] absolutePeakPower, [Out]double[] peakFrequency, [Out]double[] relativePeakPower, int arraySize, out int actualArraySize);

        /// <summary>
        /// Three float pointers share one arraySize, so all three buffers must hold at least that
        /// many elements.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_SEMFetchSpectrum(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, float* spectrum, float* relativeMask, float* absoluteMask, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMFetchUpperOffsetMarginArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]int[] measurementStatus, [Out]double[] margin, [Out]double[] marginFrequency, [Out]double[] marginAbsolutePower, [Out]double[] marginRelativePower, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SEMFetchUpperOffsetPowerArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]double[] absoluteIntegratedPower, [Out]double[] relativeIntegratedPower, [Out]double[] absolutePeakPower, [Out]double[] peakFrequency, [Out]double[] relativePeakPower, int arraySize, out int actualArraySize);

        /// <summary>
        /// traceIndex is an int input placed before the out axis values;
        /// AcpFetchAbsolutePowersTrace pins the array for the call.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_ACPFetchAbsolutePowersTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, int traceIndex, out double x0, out double dx, float* absolutePowersTrace, int arraySize, out int actualArraySize);

        /// <summary>
        /// Same layout as the absolute powers trace.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern unsafe int RFmxTDSCDMA_ACPFetchRelativePowersTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, int traceIndex, out double x0, out double dx, float* relativePowersTrace, int arraySize, out int actualArraySize);

        // to avoid pinning the variable and avoid unsafe context from in this wrapper file
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SlotPowerFetchPowers(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, [Out]double[] slotPower, [Out]double[] slotPowerDelta, int arraySize, out int actualArraySize);

        /// <summary>
        /// Takes only the handle, with no selector string, so this call cannot scope itself to a
        /// signal.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_SendSoftwareEdgeTrigger(RFmxInstrMXHandle instrumentHandle);

        /// <summary>
        /// Parameter order differs from the attribute string call: the buffer comes before its
        /// size, and both the actual size and the default-result flag come back through out.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_GetAllNamedResultNames(RFmxInstrMXHandle instrumentHandle, string selectorString, StringBuilder resultNames, int resultNamesBufferSize, out int actualResultNamesSize, out int defaultResultExists);

        /// <summary>
        /// channelNumber is an int, an alternative to the double frequency in CfgFrequency.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_CfgFrequencyChannelNumber(RFmxInstrMXHandle instrumentHandle, string selectorString, int channelNumber);

        /// <summary>
        /// attributeIdentifier is the same kind of int ID the get and set calls take.
        /// </summary>
        [DllImport(NativeDllName, CallingConvention = CallingConvention.StdCall)]
        static extern int RFmxTDSCDMA_ResetAttribute(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeIdentifier);
        #endregion
        #region Instrument Services Wrappers

        /// <summary>
        /// Thin forwarder. Like the other pass-through wrappers here, it returns the native status
        /// as is, and attrVal holds whatever the native side wrote.
        /// </summary>
        internal static int GetAttributeF64(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out double attrVal)
        {
            return RFmxTDSCDMA_GetAttributeF64(instrumentHandle, selectorString, attributeID, out attrVal);
        }

        /// <summary>
        /// Integer counterpart of GetAttributeF64, with no conversion of the value.
        /// </summary>
        internal static int GetAttributeI32(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out int attrVal)
        {
            return RFmxTDSCDMA_GetAttributeI32(instrumentHandle, selectorString, attributeID, out attrVal);
        }

        /// <summary>
        /// Reads a string attribute with two native calls, so the builder is sized from the value
        /// the native side reports.
        /// </summary>
        internal static int GetAttributeString(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, out string attrVal)
        {
            // With arraySize 0 and no buffer, the code treats the return value as the needed size
            // rather than a status; for example, 12 leads to a 12-character builder.
            int bufferSize = RFmxTDSCDMA_GetAttributeString(instrumentHandle, selectorString, attributeID, 0, null);
            // A negative result is an error code, not a size; attrVal becomes null and that code
            // is returned, so callers check the status before using attrVal.
            if (bufferSize < 0)
            {
                attrVal = null;
                return bufferSize;
            }
            // Capacity equals the reported size, and the same number is passed as the length limit
            // in the next call.
            StringBuilder stringBuilder = new StringBuilder(bufferSize);
            // The second call's return overwrites the size, so the method returns this call's
            // status, not the length found first.
            bufferSize = RFmxTDSCDMA_GetAttributeString(instrumentHandle, selectorString, attributeID, bufferSize, stringBuilder);
            // attrVal is taken from the builder whatever the second status was, so it is non-null
            // on this path.
            attrVal = stringBuilder.ToString();
            return bufferSize;
        }

        /// <summary>
        /// Forwards the double unchanged; no range check happens on the managed side.
        /// </summary>
        internal static int SetAttributeF64(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, double attrVal)
        {
            return RFmxTDSCDMA_SetAttributeF64(instrumentHandle, selectorString, attributeID, attrVal);
        }

        /// <summary>
        /// Forwards the int unchanged; enumerations must already be cast by the caller.
        /// </summary>
        internal static int SetAttributeI32(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, int attrVal)
        {
            return RFmxTDSCDMA_SetAttributeI32(instrumentHandle, selectorString, attributeID, attrVal);
        }

        /// <summary>
        /// Forwards the string; a null attrVal would be marshaled as a null pointer.
        /// </summary>
        internal static int SetAttributeString(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeID, string attrVal)
        {
            return RFmxTDSCDMA_SetAttributeString(instrumentHandle, selectorString, attributeID, attrVal);
        }

        /// <summary>
        /// Keeps the argument order of the extern: old name first, new name second.
        /// </summary>
        internal static int CloneSignalConfiguration(RFmxInstrMXHandle instrumentHandle, string oldSignalName, string newSignalName)
        {
            return RFmxTDSCDMA_CloneSignalConfiguration(instrumentHandle, oldSignalName, newSignalName);
        }

        /// <summary>
        /// Pass-through; only signalName identifies the target.
        /// </summary>
        internal static int DeleteSignalConfiguration(RFmxInstrMXHandle instrumentHandle, string signalName)
        {
            return RFmxTDSCDMA_DeleteSignalConfiguration(instrumentHandle, signalName);
        }

        /// <summary>
        /// Fetches the pending error code and, only when that code is nonzero, its text.
        /// </summary>
        internal static int GetError(RFmxInstrMXHandle instrumentHandle, out int errorCode, out string errorDescription)
        {
            // Starts as empty so callers always get a non-null description, including when no
            // error is pending or the size query fails.
            errorDescription = string.Empty;
            // A null buffer of size 0 asks only for the code and the text length; the return value
            // becomes the capacity for the second call.
            int bufferSize = RFmxTDSCDMA_GetError(instrumentHandle, out errorCode, 0, null);
            // Both conditions gate the text read. A negative size means the query failed, and
            // errorCode 0 means there is nothing to describe; for example, size 40 with code 0
            // skips the second call and returns 40.
            if (bufferSize >= 0 && errorCode != 0)
            {
                // Capacity matches the size from the query, which is also passed as the buffer
                // length.
                StringBuilder errorString = new StringBuilder(bufferSize);
                // errorCode is written again by this call, so the caller sees the value from the
                // second read.
                bufferSize = RFmxTDSCDMA_GetError(instrumentHandle, out errorCode, bufferSize, errorString);
                errorDescription = errorString.ToString();
            }

            // Returns the first call's result when the text read was skipped, otherwise the second
            // call's status.
            return bufferSize;
        }

        /// <summary>
        /// Looks up the text for a caller-supplied code rather than the pending one.
        /// </summary>
        internal static int GetErrorString(RFmxInstrMXHandle instrumentHandle, int errorCode, out string errorDescription)
        {
            // Empty by default, so a failed size query still leaves a non-null description.
            errorDescription = string.Empty;
            // Size query for the given code. No errorCode check follows, unlike GetError, so the
            // text is read whenever the size is non-negative, even for code 0.
            int bufferSize = RFmxTDSCDMA_GetErrorString(instrumentHandle, errorCode, 0, null);
            if (bufferSize >= 0)
            {
                // Builder capacity equals the reported size.
                StringBuilder errorString = new StringBuilder(bufferSize);
                // The status of the text read replaces the size and is what the method returns.
                bufferSize = RFmxTDSCDMA_GetErrorString(instrumentHandle, errorCode, bufferSize, errorString);
                errorDescription = errorString.ToString();
            }

            // A negative size is returned as is, with the description left empty.
            return bufferSize;
        }

        /// <summary>
        /// Pass-through; scope comes from the selector string.
        /// </summary>
        internal static int AbortMeasurements(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            return RFmxTDSCDMA_AbortMeasurements(instrumentHandle, selectorString);
        }

        /// <summary>
        /// Pass-through; referenceLevel is filled directly by the native call.
        /// </summary>
        internal static int AutoLevel(RFmxInstrMXHandle instrumentHandle, string selectorString, double measurementInterval, out double referenceLevel)
        {
            return RFmxTDSCDMA_AutoLevel(instrumentHandle, selectorString, measurementInterval, out referenceLevel);
        }

        /// <summary>
        /// Converts the native int flag to bool for the caller.
        /// </summary>
        internal static int CheckMeasurementStatus(RFmxInstrMXHandle instrumentHandle, string selectorString, out bool done)
        {
            int tmpDone;
            // The native int lands in a local first, because an out bool cannot bind to the
            // extern's out int.
            int error = RFmxTDSCDMA_CheckMeasurementStatus(instrumentHandle, selectorString, out tmpDone);
            // Convert.ToBoolean maps 0 to false and every other int to true, so both 1 and 2 read
            // as done. It runs even when the call failed, using whatever tmpDone holds.
            done = Convert.ToBoolean(tmpDone);
            return error;
        }

        /// <summary>
        /// Pass-through with the selector carrying all scoping.
        /// </summary>
        internal static int ClearAllNamedResults(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            return RFmxTDSCDMA_ClearAllNamedResults(instrumentHandle, selectorString);
        }

        /// <summary>
        /// Pass-through; the result to clear is named only through the selector.
        /// </summary>
        internal static int ClearNamedResult(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            return RFmxTDSCDMA_ClearNamedResult(instrumentHandle, selectorString);
        }

        /// <summary>
        /// Pass-through returning the native status.
        /// </summary>
        internal static int Commit(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            return RFmxTDSCDMA_Commit(instrumentHandle, selectorString);
        }

        /// <summary>
        /// Pass-through of both strings in the extern's order.
        /// </summary>
        internal static int Initiate(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName)
        {
            return RFmxTDSCDMA_Initiate(instrumentHandle, selectorString, resultName);
        }

        /// <summary>
        /// Pass-through returning the native status.
        /// </summary>
        internal static int ResetToDefault(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            return RFmxTDSCDMA_ResetToDefault(instrumentHandle, selectorString);
        }

        /// <summary>
        /// The only conversion is for enableAllTraces; measurement passes through as an int.
        /// </summary>
        internal static int SelectMeasurements(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurement, bool enableAllTraces)
        {
            // Convert.ToInt32 turns true into 1 and false into 0, so the native flag receives only
            // those two values from here.
            return RFmxTDSCDMA_SelectMeasurements(instrumentHandle, selectorString, measurement, Convert.ToInt32(enableAllTraces));
        }

        /// <summary>
        /// Pass-through; the calling thread blocks for the native wait.
        /// </summary>
        internal static int WaitForMeasurementComplete(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout)
        {
            return RFmxTDSCDMA_WaitForMeasurementComplete(instrumentHandle, selectorString, timeout);
        }

        /// <summary>
        /// reset becomes 1 or 0, while reserved and arraySize pass through untouched; arraySize is
        /// the only length the native side gets for complexWaveformData.
        /// </summary>
        internal static int AnalyzeIQ1Waveform(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, ComplexSingle[] complexWaveformData, int arraySize, bool reset, long reserved)
        {
            // The array goes through as an [In] array, so the native side reads the caller's
            // samples and nothing is copied back.
            return RFmxTDSCDMA_AnalyzeIQ1Waveform(instrumentHandle, selectorString, resultName, x0, dx, complexWaveformData, arraySize, Convert.ToInt32(reset), reserved);
        }

        /// <summary>
        /// Same conversions as AnalyzeIQ1Waveform, applied to a float spectrum instead of complex
        /// samples.
        /// </summary>
        internal static int AnalyzeSpectrum1Waveform(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, float[] spectrumData, int arraySize, bool reset, long reserved)
        {
            return RFmxTDSCDMA_AnalyzeSpectrum1Waveform(instrumentHandle, selectorString, resultName, x0, dx, spectrumData, arraySize, Convert.ToInt32(reset), reserved);
        }

        /// <summary>
        /// Pass-through; the selector string is the only identification given.
        /// </summary>
        internal static int CreateSignalConfiguration(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            return RFmxTDSCDMA_CreateSignalConfiguration(instrumentHandle, selectorString);
        }

        /// <summary>
        /// Pass-through returning the native status.
        /// </summary>
        internal static int DisableTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString)
        {
            return RFmxTDSCDMA_DisableTrigger(instrumentHandle, selectorString);
        }

        /// <summary>
        /// Converts enableTrigger from bool to 1 or 0; triggerDelay passes through unchanged.
        /// </summary>
        internal static int ConfigureSoftwareEdgeTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString, double triggerDelay, bool enableTrigger)
        {
            return RFmxTDSCDMA_CfgSoftwareEdgeTrigger(instrumentHandle, selectorString, triggerDelay, Convert.ToInt32(enableTrigger));
        }

        /// <summary>
        /// Only enableTrigger is converted; the source string and edge code go through as given.
        /// </summary>
        internal static int ConfigureDigitalEdgeTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString, string digitalEdgeTriggerSource, int digitalEdgeTriggerEdge, double triggerDelay, bool enableTrigger)
        {
            return RFmxTDSCDMA_CfgDigitalEdgeTrigger(instrumentHandle, selectorString, digitalEdgeTriggerSource, digitalEdgeTriggerEdge, triggerDelay, Convert.ToInt32(enableTrigger));
        }

        /// <summary>
        /// Nine arguments forward in the same order as the extern, with only the final bool
        /// converted to 1 or 0.
        /// </summary>
        internal static int ConfigureIQPowerEdgeTrigger(RFmxInstrMXHandle instrumentHandle, string selectorString, string iqPowerEdgeTriggerSource, int iqPowerEdgeTriggerSlope, double iqPowerEdgeTriggerLevel, double triggerDelay, int triggerMinimumQuietTimeMode, double triggerMinimumQuietTimeDuration, int iqPowerEdgeTriggerLevelType, bool enableTrigger)
        {
            return RFmxTDSCDMA_CfgIQPowerEdgeTrigger(instrumentHandle, selectorString, iqPowerEdgeTriggerSource, iqPowerEdgeTriggerSlope, iqPowerEdgeTriggerLevel, triggerDelay, triggerMinimumQuietTimeMode, triggerMinimumQuietTimeDuration, iqPowerEdgeTriggerLevelType, Convert.ToInt32(enableTrigger));
        }

        /// <summary>
        /// Converts in both directions: reset goes in as 1 or 0, and averagingDone comes out as
        /// bool, true for any nonzero int.
        /// </summary>
        internal static int AnalyzeIQ(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, ComplexSingle[] complexWaveformData, int arraySize, bool reset, out bool averagingDone)
        {
            int tmpAveragingDone;
            // The status is kept in error before the conversion, so it survives and is returned
            // after averagingDone is set.
            int error = RFmxTDSCDMA_AnalyzeIQ(instrumentHandle, selectorString, resultName, x0, dx, complexWaveformData, arraySize, Convert.ToInt32(reset), out tmpAveragingDone);
            // averagingDone is derived even when the call failed, from whatever tmpAveragingDone
            // holds.
            averagingDone = Convert.ToBoolean(tmpAveragingDone);
            return error;
        }

        /// <summary>
        /// Same two-way conversion as AnalyzeIQ, for a float spectrum array.
        /// </summary>
        internal static int AnalyzeSpectrum(RFmxInstrMXHandle instrumentHandle, string selectorString, string resultName, double x0, double dx, float[] spectrumData, int arraySize, bool reset, out bool averagingDone)
        {
            int tmpAveragingDone;
            // The status is captured before the flag conversion, as in AnalyzeIQ.
            int error = RFmxTDSCDMA_AnalyzeSpectrum(instrumentHandle, selectorString, resultName, x0, dx, spectrumData, arraySize, Convert.ToInt32(reset), out tmpAveragingDone);
            // Any nonzero native value becomes true.
            averagingDone = Convert.ToBoolean(tmpAveragingDone);
            return error;
        }

        /// <summary>
        /// Forwards the three ints in the same order; the managed name spells out Configure where
        /// the extern uses Cfg.
        /// </summary>
        internal static int ModAccConfigureSynchronizationModeAndInterval(RFmxInstrMXHandle instrumentHandle, string selectorString, int synchronizationMode, int measurementOffset, int measurementLength)
        {
            return RFmxTDSCDMA_ModAccCfgSynchronizationModeAndInterval(instrumentHandle, selectorString, synchronizationMode, measurementOffset, measurementLength);
        }

        /// <summary>
        /// averagingEnabled stays an int, so callers pass the native code directly rather than a
        /// bool.
        /// </summary>
        internal static int ModAccConfigureAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount)
        {
            return RFmxTDSCDMA_ModAccCfgAveraging(instrumentHandle, selectorString, averagingEnabled, averagingCount);
        }

        /// <summary>
        /// Pass-through of the three ints in declared order.
        /// </summary>
        internal static int ConfigureMidambleShift(RFmxInstrMXHandle instrumentHandle, string selectorString, int midambleAutoDetectionMode, int maximumNumberOfUsers, int midambleShift)
        {
            return RFmxTDSCDMA_CfgMidambleShift(instrumentHandle, selectorString, midambleAutoDetectionMode, maximumNumberOfUsers, midambleShift);
        }

        /// <summary>
        /// Pass-through of a single int mode code.
        /// </summary>
        internal static int ConfigureChannelConfigurationMode(RFmxInstrMXHandle instrumentHandle, string selectorString, int channelConfigurationMode)
        {
            return RFmxTDSCDMA_CfgChannelConfigurationMode(instrumentHandle, selectorString, channelConfigurationMode);
        }

        /// <summary>
        /// Pass-through of a double attenuation value.
        /// </summary>
        internal static int ConfigureExternalAttenuation(RFmxInstrMXHandle instrumentHandle, string selectorString, double externalAttenuation)
        {
            return RFmxTDSCDMA_CfgExternalAttenuation(instrumentHandle, selectorString, externalAttenuation);
        }

        /// <summary>
        /// Pass-through of a double frequency.
        /// </summary>
        internal static int ConfigureFrequency(RFmxInstrMXHandle instrumentHandle, string selectorString, double centerFrequency)
        {
            return RFmxTDSCDMA_CfgFrequency(instrumentHandle, selectorString, centerFrequency);
        }

        /// <summary>
        /// Pass-through of an int count with no managed check.
        /// </summary>
        internal static int ConfigureNumberOfChannels(RFmxInstrMXHandle instrumentHandle, string selectorString, int numberOfChannels)
        {
            return RFmxTDSCDMA_CfgNumberOfChannels(instrumentHandle, selectorString, numberOfChannels);
        }

        /// <summary>
        /// Pass-through of an int code.
        /// </summary>
        internal static int ConfigureUplinkScramblingCode(RFmxInstrMXHandle instrumentHandle, string selectorString, int uplinkScramblingCode)
        {
            return RFmxTDSCDMA_CfgUplinkScramblingCode(instrumentHandle, selectorString, uplinkScramblingCode);
        }

        /// <summary>
        /// Five parallel arrays share one arraySize, which is the only length the native side
        /// receives, so each array needs at least that many elements.
        /// </summary>
        internal static int ConfigureUserDefinedChannelArray(RFmxInstrMXHandle instrumentHandle, string selectorString, int[] slotIndex, int[] channelType, int[] slotFormat, int[] modulationType, int[] channelizationCode, int arraySize)
        {
            return RFmxTDSCDMA_CfgUserDefinedChannelArray(instrumentHandle, selectorString, slotIndex, channelType, slotFormat, modulationType, channelizationCode, arraySize);
        }

        /// <summary>
        /// Scalar form of ConfigureUserDefinedChannelArray: one channel's five ints in the same
        /// order as the array version.
        /// </summary>
        internal static int ConfigureUserDefinedChannel(RFmxInstrMXHandle instrumentHandle, string selectorString, int slotIndex, int channelType, int slotFormat, int modulationType, int channelizationCode)
        {
            return RFmxTDSCDMA_CfgUserDefinedChannel(instrumentHandle, selectorString, slotIndex, channelType, slotFormat, modulationType, channelizationCode);
        }

        /// <summary>
        /// Forwards three doubles in order: frequency, reference level, attenuation.
        /// </summary>
        internal static int ConfigureRF(RFmxInstrMXHandle instrumentHandle, string selectorString, double centerFrequency, double referenceLevel, double externalAttenuation)
        {
            return RFmxTDSCDMA_CfgRF(instrumentHandle, selectorString, centerFrequency, referenceLevel, externalAttenuation);
        }

        /// <summary>
        /// Pass-through of a double.
        /// </summary>
        internal static int ConfigureReferenceLevel(RFmxInstrMXHandle instrumentHandle, string selectorString, double referenceLevel)
        {
            return RFmxTDSCDMA_CfgReferenceLevel(instrumentHandle, selectorString, referenceLevel);
        }

        /// <summary>
        /// Pass-through of an int method code.
        /// </summary>
        internal static int PvtConfigureMeasurementMethod(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurementMethod)
        {
            return RFmxTDSCDMA_PVTCfgMeasurementMethod(instrumentHandle, selectorString, measurementMethod);
        }

        /// <summary>
        /// All three averaging settings stay ints; no bool conversion is applied.
        /// </summary>
        internal static int PvtConfigureAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType)
        {
            return RFmxTDSCDMA_PVTCfgAveraging(instrumentHandle, selectorString, averagingEnabled, averagingCount, averagingType);
        }

        /// <summary>
        /// Same pass-through as the PVT averaging wrapper.
        /// </summary>
        internal static int SemConfigureAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType)
        {
            return RFmxTDSCDMA_SEMCfgAveraging(instrumentHandle, selectorString, averagingEnabled, averagingCount, averagingType);
        }

        /// <summary>
        /// sweepTimeAuto stays an int; callers supply the native code.
        /// </summary>
        internal static int SemConfigureSweepTime(RFmxInstrMXHandle instrumentHandle, string selectorString, int sweepTimeAuto, double sweepTimeInterval)
        {
            return RFmxTDSCDMA_SEMCfgSweepTime(instrumentHandle, selectorString, sweepTimeAuto, sweepTimeInterval);
        }

        /// <summary>
        /// Same averaging pass-through shape.
        /// </summary>
        internal static int ChpConfigureAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType)
        {
            return RFmxTDSCDMA_CHPCfgAveraging(instrumentHandle, selectorString, averagingEnabled, averagingCount, averagingType);
        }

        /// <summary>
        /// rbwAuto and rbwFilterType stay int codes around the double rbw.
        /// </summary>
        internal static int ChpConfigureRbwFilter(RFmxInstrMXHandle instrumentHandle, string selectorString, int rbwAuto, double rbw, int rbwFilterType)
        {
            return RFmxTDSCDMA_CHPCfgRBWFilter(instrumentHandle, selectorString, rbwAuto, rbw, rbwFilterType);
        }

        /// <summary>
        /// Same sweep-time pass-through as SEM.
        /// </summary>
        internal static int ChpConfigureSweepTime(RFmxInstrMXHandle instrumentHandle, string selectorString, int sweepTimeAuto, double sweepTimeInterval)
        {
            return RFmxTDSCDMA_CHPCfgSweepTime(instrumentHandle, selectorString, sweepTimeAuto, sweepTimeInterval);
        }

        /// <summary>
        /// Same averaging pass-through shape.
        /// </summary>
        internal static int ObwConfigureAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType)
        {
            return RFmxTDSCDMA_OBWCfgAveraging(instrumentHandle, selectorString, averagingEnabled, averagingCount, averagingType);
        }

        /// <summary>
        /// Same RBW pass-through as CHP.
        /// </summary>
        internal static int ObwConfigureRbwFilter(RFmxInstrMXHandle instrumentHandle, string selectorString, int rbwAuto, double rbw, int rbwFilterType)
        {
            return RFmxTDSCDMA_OBWCfgRBWFilter(instrumentHandle, selectorString, rbwAuto, rbw, rbwFilterType);
        }

        /// <summary>
        /// Same sweep-time pass-through.
        /// </summary>
        internal static int ObwConfigureSweepTime(RFmxInstrMXHandle instrumentHandle, string selectorString, int sweepTimeAuto, double sweepTimeInterval)
        {
            return RFmxTDSCDMA_OBWCfgSweepTime(instrumentHandle, selectorString, sweepTimeAuto, sweepTimeInterval);
        }

        /// <summary>
        /// Same averaging pass-through shape.
        /// </summary>
        internal static int AcpConfigureAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount, int averagingType)
        {
            return RFmxTDSCDMA_ACPCfgAveraging(instrumentHandle, selectorString, averagingEnabled, averagingCount, averagingType);
        }

        /// <summary>
        /// Pass-through of an int method code.
        /// </summary>
        internal static int AcpConfigureMeasurementMethod(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurementMethod)
        {
            return RFmxTDSCDMA_ACPCfgMeasurementMethod(instrumentHandle, selectorString, measurementMethod);
        }

        /// <summary>
        /// noiseCompensationEnabled stays an int rather than becoming a bool.
        /// </summary>
        internal static int AcpConfigureNoiseCompensationEnabled(RFmxInstrMXHandle instrumentHandle, string selectorString, int noiseCompensationEnabled)
        {
            return RFmxTDSCDMA_ACPCfgNoiseCompensationEnabled(instrumentHandle, selectorString, noiseCompensationEnabled);
        }

        /// <summary>
        /// Pass-through of an int count.
        /// </summary>
        internal static int AcpConfigureNumberOfOffsets(RFmxInstrMXHandle instrumentHandle, string selectorString, int numberOfOffsets)
        {
            return RFmxTDSCDMA_ACPCfgNumberOfOffsets(instrumentHandle, selectorString, numberOfOffsets);
        }

        /// <summary>
        /// Same RBW pass-through as CHP and OBW.
        /// </summary>
        internal static int AcpConfigureRbwFilter(RFmxInstrMXHandle instrumentHandle, string selectorString, int rbwAuto, double rbw, int rbwFilterType)
        {
            return RFmxTDSCDMA_ACPCfgRBWFilter(instrumentHandle, selectorString, rbwAuto, rbw, rbwFilterType);
        }

        /// <summary>
        /// Same sweep-time pass-through.
        /// </summary>
        internal static int AcpConfigureSweepTime(RFmxInstrMXHandle instrumentHandle, string selectorString, int sweepTimeAuto, double sweepTimeInterval)
        {
            return RFmxTDSCDMA_ACPCfgSweepTime(instrumentHandle, selectorString, sweepTimeAuto, sweepTimeInterval);
        }

        /// <summary>
        /// Pass-through of mode and offset.
        /// </summary>
        internal static int CdaConfigureSynchronizationModeAndOffset(RFmxInstrMXHandle instrumentHandle, string selectorString, int synchronizationMode, int measurementOffset)
        {
            return RFmxTDSCDMA_CDACfgSynchronizationModeAndOffset(instrumentHandle, selectorString, synchronizationMode, measurementOffset);
        }

        /// <summary>
        /// Pass-through; spreadingFactor and channelizationCode keep their order.
        /// </summary>
        internal static int CdaConfigureMeasurementChannel(RFmxInstrMXHandle instrumentHandle, string selectorString, int spreadingFactor, int channelizationCode)
        {
            return RFmxTDSCDMA_CDACfgMeasurementChannel(instrumentHandle, selectorString, spreadingFactor, channelizationCode);
        }

        /// <summary>
        /// Pass-through of an int unit code.
        /// </summary>
        internal static int CdaConfigurePowerUnit(RFmxInstrMXHandle instrumentHandle, string selectorString, int powerUnit)
        {
            return RFmxTDSCDMA_CDACfgPowerUnit(instrumentHandle, selectorString, powerUnit);
        }

        /// <summary>
        /// Two-int averaging pass-through, like ModAcc.
        /// </summary>
        internal static int CdaConfigureAveraging(RFmxInstrMXHandle instrumentHandle, string selectorString, int averagingEnabled, int averagingCount)
        {
            return RFmxTDSCDMA_CDACfgAveraging(instrumentHandle, selectorString, averagingEnabled, averagingCount);
        }

        /// <summary>
        /// Pass-through of an int code.
        /// </summary>
        internal static int ConfigurePilot(RFmxInstrMXHandle instrumentHandle, string selectorString, int pilotCode)
        {
            return RFmxTDSCDMA_CfgPilot(instrumentHandle, selectorString, pilotCode);
        }

        /// <summary>
        /// Pass-through of an int slot type code.
        /// </summary>
        internal static int ModAccConfigureSlotType(RFmxInstrMXHandle instrumentHandle, string selectorString, int slotType)
        {
            return RFmxTDSCDMA_ModAccCfgSlotType(instrumentHandle, selectorString, slotType);
        }

        /// <summary>
        /// Pass-through of an int length.
        /// </summary>
        internal static int SlotPowerConfigureMeasurementLength(RFmxInstrMXHandle instrumentHandle, string selectorString, int measurementLength)
        {
            return RFmxTDSCDMA_SlotPowerCfgMeasurementLength(instrumentHandle, selectorString, measurementLength);
        }

        /// <summary>
        /// Pass-through of an int units code.
        /// </summary>
        internal static int ConfigureReferenceLevelUnits(RFmxInstrMXHandle instrumentHandle, string selectorString, int referenceLevelUnits)
        {
            return RFmxTDSCDMA_CfgReferenceLevelUnits(instrumentHandle, selectorString, referenceLevelUnits);
        }

        /// <summary>
        /// Pass-through of the three ints in declared order.
        /// </summary>
        internal static int ConfigureMidamble(RFmxInstrMXHandle instrumentHandle, string selectorString, int midambleAutoDetectionMode, int midambleCode, int midambleShift)
        {
            return RFmxTDSCDMA_CfgMidamble(instrumentHandle, selectorString, midambleAutoDetectionMode, midambleCode, midambleShift);
        }

        /// <summary>
        /// Forwards the out doubles directly; the native side writes into the caller's variables.
        /// </summary>
        internal static int CdaFetchIQImpairments(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double iqOriginOffset, out double iqGainImbalance, out double iqQuadratureError)
        {
            return RFmxTDSCDMA_CDAFetchIQImpairments(instrumentHandle, selectorString, timeout, out iqOriginOffset, out iqGainImbalance, out iqQuadratureError);
        }

        /// <summary>
        /// Six out doubles forwarded in the extern's order.
        /// </summary>
        internal static int CdaFetchCodeDomainPower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanTotalPower, out double meanTotalActivePower, out double meanActivePower, out double maximumPeakActivePower, out double meanInactivePower, out double maximumPeakInactivePower)
        {
            return RFmxTDSCDMA_CDAFetchCodeDomainPower(instrumentHandle, selectorString, timeout, out meanTotalPower, out meanTotalActivePower, out meanActivePower, out maximumPeakActivePower, out meanInactivePower, out maximumPeakInactivePower);
        }

        /// <summary>
        /// Seven out doubles forwarded in the extern's order.
        /// </summary>
        internal static int CdaFetchSymbolEvm(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanRmsSymbolEvm, out double maximumPeakSymbolEvm, out double frequencyError, out double chipRateError, out double meanRmsSymbolMagnitudeError, out double meanRmsSymbolPhaseError, out double meanSymbolPower)
        {
            return RFmxTDSCDMA_CDAFetchSymbolEVM(instrumentHandle, selectorString, timeout, out meanRmsSymbolEvm, out maximumPeakSymbolEvm, out frequencyError, out chipRateError, out meanRmsSymbolMagnitudeError, out meanRmsSymbolPhaseError, out meanSymbolPower);
        }

        /// <summary>
        /// Single out double forwarded directly.
        /// </summary>
        internal static int AcpFetchCarrierAbsolutePower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double carrierAbsolutePower)
        {
            return RFmxTDSCDMA_ACPFetchCarrierAbsolutePower(instrumentHandle, selectorString, timeout, out carrierAbsolutePower);
        }

        /// <summary>
        /// Four out doubles forwarded in the extern's order.
        /// </summary>
        internal static int AcpFetchOffsetMeasurement(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double lowerRelativePower, out double upperRelativePower, out double lowerAbsolutePower, out double upperAbsolutePower)
        {
            return RFmxTDSCDMA_ACPFetchOffsetMeasurement(instrumentHandle, selectorString, timeout, out lowerRelativePower, out upperRelativePower, out lowerAbsolutePower, out upperAbsolutePower);
        }

        /// <summary>
        /// Four out doubles forwarded directly.
        /// </summary>
        internal static int ObwFetchMeasurement(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double occupiedBandwidth, out double absolutePower, out double startFrequency, out double stopFrequency)
        {
            return RFmxTDSCDMA_OBWFetchMeasurement(instrumentHandle, selectorString, timeout, out occupiedBandwidth, out absolutePower, out startFrequency, out stopFrequency);
        }

        /// <summary>
        /// measurementStatus is left as a raw int for the caller to interpret.
        /// </summary>
        internal static int PvtFetchMeasurementStatus(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int measurementStatus)
        {
            return RFmxTDSCDMA_PVTFetchMeasurementStatus(instrumentHandle, selectorString, timeout, out measurementStatus);
        }

        /// <summary>
        /// Two out doubles forwarded directly.
        /// </summary>
        internal static int PvtFetchPowers(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double meanAbsoluteOnPower, out double meanAbsoluteOffPower)
        {
            return RFmxTDSCDMA_PVTFetchPowers(instrumentHandle, selectorString, timeout, out meanAbsoluteOnPower, out meanAbsoluteOffPower);
        }

        /// <summary>
        /// One out int and five out doubles forwarded in order.
        /// </summary>
        internal static int PvtFetchSegmentMeasurement(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int segmentStatus, out double segmentMargin, out double segmentMarginTime, out double segmentMeanAbsolutePower, out double segmentMaximumAbsolutePower, out double segmentMinimumAbsolutePower)
        {
            return RFmxTDSCDMA_PVTFetchSegmentMeasurement(instrumentHandle, selectorString, timeout, out segmentStatus, out segmentMargin, out segmentMarginTime, out segmentMeanAbsolutePower, out segmentMaximumAbsolutePower, out segmentMinimumAbsolutePower);
        }

        /// <summary>
        /// Single out double forwarded directly.
        /// </summary>
        internal static int ChpFetchCarrierAbsolutePower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double carrierAbsolutePower)
        {
            return RFmxTDSCDMA_CHPFetchCarrierAbsolutePower(instrumentHandle, selectorString, timeout, out carrierAbsolutePower);
        }

        /// <summary>
        /// Four out ints forwarded in order.
        /// </summary>
        internal static int ModAccFetchDetectedChannel(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int detectedSlotIndex, out int detectedSpreadingFactor, out int detectedModulationType, out int detectedChannelizationCode)
        {
            return RFmxTDSCDMA_ModAccFetchDetectedChannel(instrumentHandle, selectorString, timeout, out detectedSlotIndex, out detectedSpreadingFactor, out detectedModulationType, out detectedChannelizationCode);
        }

        /// <summary>
        /// Five out doubles forwarded in order.
        /// </summary>
        internal static int ModAccFetchDataEvm(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double rmsDataEvm, out double peakDataEvm, out double dataRho, out double rmsDataMagnitudeError, out double rmsDataPhaseError)
        {
            return RFmxTDSCDMA_ModAccFetchDataEVM(instrumentHandle, selectorString, timeout, out rmsDataEvm, out peakDataEvm, out dataRho, out rmsDataMagnitudeError, out rmsDataPhaseError);
        }

        /// <summary>
        /// Three out doubles forwarded in order.
        /// </summary>
        internal static int ModAccFetchMidambleAndDataPower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double midamblePower, out double dataField1Power, out double dataField2Power)
        {
            return RFmxTDSCDMA_ModAccFetchMidambleAndDataPower(instrumentHandle, selectorString, timeout, out midamblePower, out dataField1Power, out dataField2Power);
        }

        /// <summary>
        /// Same forwarding as the CDA IQ impairments wrapper.
        /// </summary>
        internal static int ModAccFetchIQImpairments(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double iqOriginOffset, out double iqGainImbalance, out double iqQuadratureError)
        {
            return RFmxTDSCDMA_ModAccFetchIQImpairments(instrumentHandle, selectorString, timeout, out iqOriginOffset, out iqGainImbalance, out iqQuadratureError);
        }

        /// <summary>
        /// Forwards the detected-channel count.
        /// </summary>
        internal static int ModAccFetchNumberOfDetectedChannels(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int numberOfDetectedChannels)
        {
            return RFmxTDSCDMA_ModAccFetchNumberOfDetectedChannels(instrumentHandle, selectorString, timeout, out numberOfDetectedChannels);
        }

        /// <summary>
        /// Seven out doubles forwarded in the extern's order.
        /// </summary>
        internal static int ModAccFetchCompositeEvm(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double rmsCompositeEvm, out double peakCompositeEvm, out double compositeRho, out double frequencyError, out double chipRateError, out double rmsCompositeMagnitudeError, out double rmsCompositePhaseError)
        {
            return RFmxTDSCDMA_ModAccFetchCompositeEVM(instrumentHandle, selectorString, timeout, out rmsCompositeEvm, out peakCompositeEvm, out compositeRho, out frequencyError, out chipRateError, out rmsCompositeMagnitudeError, out rmsCompositePhaseError);
        }

        /// <summary>
        /// Five out doubles forwarded in order.
        /// </summary>
        internal static int ModAccFetchMidambleEvm(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double rmsMidambleEvm, out double peakMidambleEvm, out double midambleRho, out double rmsMidambleMagnitudeError, out double rmsMidamblePhaseError)
        {
            return RFmxTDSCDMA_ModAccFetchMidambleEVM(instrumentHandle, selectorString, timeout, out rmsMidambleEvm, out peakMidambleEvm, out midambleRho, out rmsMidambleMagnitudeError, out rmsMidamblePhaseError);
        }

        /// <summary>
        /// One double and two ints forwarded in order.
        /// </summary>
        internal static int ModAccFetchDataCde(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double maximumPeakDataCde, out int peakDataCdeSpreadingFactor, out int peakDataCdeCode)
        {
            return RFmxTDSCDMA_ModAccFetchDataCDE(instrumentHandle, selectorString, timeout, out maximumPeakDataCde, out peakDataCdeSpreadingFactor, out peakDataCdeCode);
        }

        /// <summary>
        /// One double and three ints forwarded in order.
        /// </summary>
        internal static int ModAccFetchDataActiveCde(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double maximumPeakDataActiveCde, out int peakDataActiveCdeSpreadingFactor, out int peakDataActiveCdeCode, out int peakDataActiveCdeNumberOfChannels)
        {
            return RFmxTDSCDMA_ModAccFetchDataActiveCDE(instrumentHandle, selectorString, timeout, out maximumPeakDataActiveCde, out peakDataActiveCdeSpreadingFactor, out peakDataActiveCdeCode, out peakDataActiveCdeNumberOfChannels);
        }

        /// <summary>
        /// Same forwarding as ModAccFetchDataCde.
        /// </summary>
        internal static int ModAccFetchDataRcde(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double maximumPeakDataRcde, out int peakDataRcdeSpreadingFactor, out int peakDataRcdeCode)
        {
            return RFmxTDSCDMA_ModAccFetchDataRCDE(instrumentHandle, selectorString, timeout, out maximumPeakDataRcde, out peakDataRcdeSpreadingFactor, out peakDataRcdeCode);
        }

        /// <summary>
        /// Single out double forwarded directly.
        /// </summary>
        internal static int SemFetchCarrierAbsoluteIntegratedPower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double carrierAbsoluteIntegratedPower)
        {
            return RFmxTDSCDMA_SEMFetchCarrierAbsoluteIntegratedPower(instrumentHandle, selectorString, timeout, out carrierAbsoluteIntegratedPower);
        }

        /// <summary>
        /// One out int status and four out doubles forwarded in order.
        /// </summary>
        internal static int SemFetchLowerOffsetMargin(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int measurementStatus, out double margin, out double marginFrequency, out double marginAbsolutePower, out double marginRelativePower)
        {
            return RFmxTDSCDMA_SEMFetchLowerOffsetMargin(instrumentHandle, selectorString, timeout, out measurementStatus, out margin, out marginFrequency, out marginAbsolutePower, out marginRelativePower);
        }

        /// <summary>
        /// Five out doubles forwarded in order.
        /// </summary>
        internal static int SemFetchLowerOffsetPower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double absoluteIntegratedPower, out double relativeIntegratedPower, out double absolutePeakPower, out double peakFrequency, out double relativePeakPower)
        {
            return RFmxTDSCDMA_SEMFetchLowerOffsetPower(instrumentHandle, selectorString, timeout, out absoluteIntegratedPower, out relativeIntegratedPower, out absolutePeakPower, out peakFrequency, out relativePeakPower);
        }

        /// <summary>
        /// measurementStatus stays a raw int.
        /// </summary>
        internal static int SemFetchMeasurementStatus(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int measurementStatus)
        {
            return RFmxTDSCDMA_SEMFetchMeasurementStatus(instrumentHandle, selectorString, timeout, out measurementStatus);
        }

        /// <summary>
        /// Mirror of the lower-offset margin wrapper.
        /// </summary>
        internal static int SemFetchUpperOffsetMargin(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out int measurementStatus, out double margin, out double marginFrequency, out double marginAbsolutePower, out double marginRelativePower)
        {
            return RFmxTDSCDMA_SEMFetchUpperOffsetMargin(instrumentHandle, selectorString, timeout, out measurementStatus, out margin, out marginFrequency, out marginAbsolutePower, out marginRelativePower);
        }

        /// <summary>
        /// Mirror of the lower-offset power wrapper.
        /// </summary>
        internal static int SemFetchUpperOffsetPower(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double absoluteIntegratedPower, out double relativeIntegratedPower, out double absolutePeakPower, out double peakFrequency, out double relativePeakPower)
        {
            return RFmxTDSCDMA_SEMFetchUpperOffsetPower(instrumentHandle, selectorString, timeout, out absoluteIntegratedPower, out relativeIntegratedPower, out absolutePeakPower, out peakFrequency, out relativePeakPower);
        }

        /// <summary>
        /// Five out doubles forwarded in order.
        /// </summary>
        internal static int ModAccFetchPilotEvm(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double rmsPilotEvm, out double peakPilotEvm, out double pilotRho, out double rmsPilotMagnitudeError, out double rmsPilotPhaseError)
        {
            return RFmxTDSCDMA_ModAccFetchPilotEVM(instrumentHandle, selectorString, timeout, out rmsPilotEvm, out peakPilotEvm, out pilotRho, out rmsPilotMagnitudeError, out rmsPilotPhaseError);
        }

        /// <summary>
        /// The ref on the array is never reassigned here, so the samples land in the array the
        /// caller passed in. arraySize bounds the writes, and actualArraySize reports the count the
        /// native side returns.
        /// </summary>
        internal static int CdaFetchMeanSymbolEvmTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] meanSymbolEvm, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_CDAFetchMeanSymbolEVMTrace(instrumentHandle, selectorString, timeout, meanSymbolEvm, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same trace pattern: the caller's float array is filled in place.
        /// </summary>
        internal static int CdaFetchMeanSymbolMagnitudeErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] meanSymbolMagnitudeError, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_CDAFetchMeanSymbolMagnitudeErrorTrace(instrumentHandle, selectorString, timeout, meanSymbolMagnitudeError, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same in-place trace pattern.
        /// </summary>
        internal static int CdaFetchMeanSymbolPhaseErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] meanSymbolPhaseError, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_CDAFetchMeanSymbolPhaseErrorTrace(instrumentHandle, selectorString, timeout, meanSymbolPhaseError, arraySize, out actualArraySize);
        }

        /// <summary>
        /// The ComplexSingle array is passed as [Out], so the native results end up in the caller's
        /// array.
        /// </summary>
        internal static int CdaFetchSymbolConstellationTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref ComplexSingle[] symbolConstellation, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_CDAFetchSymbolConstellationTrace(instrumentHandle, selectorString, timeout, symbolConstellation, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same in-place float trace pattern.
        /// </summary>
        internal static int CdaFetchMeanCodeDomainPowerTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] meanCodeDomainPowers, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_CDAFetchMeanCodeDomainPowerTrace(instrumentHandle, selectorString, timeout, meanCodeDomainPowers, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same in-place float trace pattern.
        /// </summary>
        internal static int CdaFetchMaximumSymbolEvmTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] maximumSymbolEvm, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_CDAFetchMaximumSymbolEVMTrace(instrumentHandle, selectorString, timeout, maximumSymbolEvm, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same in-place float trace pattern.
        /// </summary>
        internal static int CdaFetchMaximumSymbolMagnitudeErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] maximumSymbolMagnitudeError, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_CDAFetchMaximumSymbolMagnitudeErrorTrace(instrumentHandle, selectorString, timeout, maximumSymbolMagnitudeError, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same in-place float trace pattern.
        /// </summary>
        internal static int CdaFetchMaximumSymbolPhaseErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] maximumSymbolPhaseError, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_CDAFetchMaximumSymbolPhaseErrorTrace(instrumentHandle, selectorString, timeout, maximumSymbolPhaseError, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same in-place float trace pattern.
        /// </summary>
        internal static int CdaFetchMaximumCodeDomainPowerTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] maximumCodeDomainPowers, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_CDAFetchMaximumCodeDomainPowerTrace(instrumentHandle, selectorString, timeout, maximumCodeDomainPowers, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Four parallel arrays share one arraySize, so each must hold at least that many elements.
        /// None of the ref arrays is replaced, so the caller's arrays receive the values.
        /// </summary>
        internal static int AcpFetchOffsetMeasurementArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref double[] lowerRelativePower, ref double[] upperRelativePower, ref double[] lowerAbsolutePower, ref double[] upperAbsolutePower, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_ACPFetchOffsetMeasurementArray(instrumentHandle, selectorString, timeout, lowerRelativePower, upperRelativePower, lowerAbsolutePower, upperAbsolutePower, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Pins spectrum so the native side can write through a raw pointer; the ref array itself
        /// is not replaced.
        /// </summary>
        internal static unsafe int AcpFetchSpectrum(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] spectrum, int arraySize, out int actualArraySize)
        {
            // fixed keeps the array from moving during the native call and unpins it when the
            // statement ends. A null or empty array yields a null pointer here.
            fixed (float* tmpSpectrum = spectrum)
                return RFmxTDSCDMA_ACPFetchSpectrum(instrumentHandle, selectorString, timeout, out x0, out dx, tmpSpectrum, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same pinning pattern as AcpFetchSpectrum.
        /// </summary>
        internal static unsafe int ObwFetchSpectrum(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] spectrum, int arraySize, out int actualArraySize)
        {
            // The pin lasts only for the single native call it wraps.
            fixed (float* tmpSpectrum = spectrum)
                return RFmxTDSCDMA_OBWFetchSpectrum(instrumentHandle, selectorString, timeout, out x0, out dx, tmpSpectrum, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Six parallel arrays (one int, five double) share arraySize and are filled in place.
        /// </summary>
        internal static int PvtFetchSegmentMeasurementArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref int[] segmentStatus, ref double[] segmentMargin, ref double[] segmentMarginTime, ref double[] segmentMeanAbsolutePower, ref double[] segmentMaximumAbsolutePower, ref double[] segmentMinimumAbsolutePower, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_PVTFetchSegmentMeasurementArray(instrumentHandle, selectorString, timeout, segmentStatus, segmentMargin, segmentMarginTime, segmentMeanAbsolutePower, segmentMaximumAbsolutePower, segmentMinimumAbsolutePower, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Pins two arrays at once; both stay fixed until the native call returns.
        /// </summary>
        internal static unsafe int PvtFetchSignalPowerTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] signalPower, ref float[] absoluteLimit, int arraySize, out int actualArraySize)
        {
            // Nested fixed statements pin both arrays together; a null or empty array gives a null
            // pointer for that argument.
            fixed (float* tmpSignalPower = signalPower)
                fixed (float* tmpAbsoluteLimit = absoluteLimit)
                    return RFmxTDSCDMA_PVTFetchSignalPowerTrace(instrumentHandle, selectorString, timeout, out x0, out dx, tmpSignalPower, tmpAbsoluteLimit, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same pinning pattern as AcpFetchSpectrum.
        /// </summary>
        internal static unsafe int ChpFetchSpectrum(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] spectrum, int arraySize, out int actualArraySize)
        {
            // The pin covers only this native call.
            fixed (float* tmpSpectrum = spectrum)
                return RFmxTDSCDMA_CHPFetchSpectrum(instrumentHandle, selectorString, timeout, out x0, out dx, tmpSpectrum, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Four parallel int arrays share arraySize and are filled in place.
        /// </summary>
        internal static int ModAccFetchDetectedChannelArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref int[] detectedSlotIndex, ref int[] detectedSpreadingFactor, ref int[] detectedModulationType, ref int[] detectedChannelizationCode, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_ModAccFetchDetectedChannelArray(instrumentHandle, selectorString, timeout, detectedSlotIndex, detectedSpreadingFactor, detectedModulationType, detectedChannelizationCode, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Pins evm for the pointer-based extern; x0 and dx come back through out.
        /// </summary>
        internal static unsafe int ModAccFetchEvmTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] evm, int arraySize, out int actualArraySize)
        {
            // The pin is released as soon as the native call returns.
            fixed (float* tmpEvm = evm)
                return RFmxTDSCDMA_ModAccFetchEVMTrace(instrumentHandle, selectorString, timeout, out x0, out dx, tmpEvm, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same pinning pattern as ModAccFetchEvmTrace.
        /// </summary>
        internal static unsafe int ModAccFetchMagnitudeErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] magnitudeError, int arraySize, out int actualArraySize)
        {
            // Single-array pin for the call's duration.
            fixed (float* tmpMagnitudeError = magnitudeError)
                return RFmxTDSCDMA_ModAccFetchMagnitudeErrorTrace(instrumentHandle, selectorString, timeout, out x0, out dx, tmpMagnitudeError, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same pinning pattern as ModAccFetchEvmTrace.
        /// </summary>
        internal static unsafe int ModAccFetchPhaseErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] phaseError, int arraySize, out int actualArraySize)
        {
            // Single-array pin for the call's duration.
            fixed (float* tmpPhaseError = phaseError)
                return RFmxTDSCDMA_ModAccFetchPhaseErrorTrace(instrumentHandle, selectorString, timeout, out x0, out dx, tmpPhaseError, arraySize, out actualArraySize);
        }

        /// <summary>
        /// No pinning is needed here because the extern takes the array as [Out]; the caller's
        /// array receives the points.
        /// </summary>
        internal static int ModAccFetchConstellationTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref ComplexSingle[] constellation, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_ModAccFetchConstellationTrace(instrumentHandle, selectorString, timeout, constellation, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Array-based like the CDA traces; no fixed block is needed.
        /// </summary>
        internal static int ModAccFetchCodeDomainErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] codeDomainError, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_ModAccFetchCodeDomainErrorTrace(instrumentHandle, selectorString, timeout, codeDomainError, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same pinning pattern as ModAccFetchEvmTrace.
        /// </summary>
        internal static unsafe int ModAccFetchMaximumEvmTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] maximumEvm, int arraySize, out int actualArraySize)
        {
            // Single-array pin for the call's duration.
            fixed (float* tmpMaximumEvm = maximumEvm)
                return RFmxTDSCDMA_ModAccFetchMaximumEVMTrace(instrumentHandle, selectorString, timeout, out x0, out dx, tmpMaximumEvm, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same pinning pattern as ModAccFetchEvmTrace.
        /// </summary>
        internal static unsafe int ModAccFetchMaximumMagnitudeErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] maximumMagnitudeError, int arraySize, out int actualArraySize)
        {
            // Single-array pin for the call's duration.
            fixed (float* tmpMaximumMagnitudeError = maximumMagnitudeError)
                return RFmxTDSCDMA_ModAccFetchMaximumMagnitudeErrorTrace(instrumentHandle, selectorString, timeout, out x0, out dx, tmpMaximumMagnitudeError, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same pinning pattern as ModAccFetchEvmTrace.
        /// </summary>
        internal static unsafe int ModAccFetchMaximumPhaseErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] maximumPhaseError, int arraySize, out int actualArraySize)
        {
            // Single-array pin for the call's duration.
            fixed (float* tmpMaximumPhaseError = maximumPhaseError)
                return RFmxTDSCDMA_ModAccFetchMaximumPhaseErrorTrace(instrumentHandle, selectorString, timeout, out x0, out dx, tmpMaximumPhaseError, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Array-based; no fixed block is needed.
        /// </summary>
        internal static int ModAccFetchMaximumCodeDomainErrorTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref float[] maximumCodeDomainError, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_ModAccFetchMaximumCodeDomainErrorTrace(instrumentHandle, selectorString, timeout, maximumCodeDomainError, arraySize, out actualArraySize);
        }

        /// <summary>
        /// One int array and four double arrays share arraySize and are filled in place.
        /// </summary>
        internal static int SemFetchLowerOffsetMarginArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref int[] measurementStatus, ref double[] margin, ref double[] marginFrequency, ref double[] marginAbsolutePower, ref double[] marginRelativePower, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_SEMFetchLowerOffsetMarginArray(instrumentHandle, selectorString, timeout, measurementStatus, margin, marginFrequency, marginAbsolutePower, marginRelativePower, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Five double arrays share arraySize and are filled in place.
        /// </summary>
        internal static int SemFetchLowerOffsetPowerArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref double[] absoluteIntegratedPower, ref double[] relativeIntegratedPower, ref double[] absolutePeakPower, ref double[] peakFrequency, ref double[] relativePeakPower, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_SEMFetchLowerOffsetPowerArray(instrumentHandle, selectorString, timeout, absoluteIntegratedPower, relativeIntegratedPower, absolutePeakPower, peakFrequency, relativePeakPower, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Pins three arrays that share one arraySize, so each must hold at least that many floats.
        /// </summary>
        internal static unsafe int SemFetchSpectrum(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, out double x0, out double dx, ref float[] spectrum, ref float[] relativeMask, ref float[] absoluteMask, int arraySize, out int actualArraySize)
        {
            // Three nested fixed statements keep all buffers pinned together until the single
            // native call returns; any null or empty array becomes a null pointer.
            fixed (float* tmpSpectrum = spectrum)
                fixed (float* tmpRelativeMask = relativeMask)
                    fixed (float* tmpAbsoluteMask = absoluteMask)
                        return RFmxTDSCDMA_SEMFetchSpectrum(instrumentHandle, selectorString, timeout, out x0, out dx, tmpSpectrum, tmpRelativeMask, tmpAbsoluteMask, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Mirror of the lower-offset margin array wrapper.
        /// </summary>
        internal static int SemFetchUpperOffsetMarginArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref int[] measurementStatus, ref double[] margin, ref double[] marginFrequency, ref double[] marginAbsolutePower, ref double[] marginRelativePower, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_SEMFetchUpperOffsetMarginArray(instrumentHandle, selectorString, timeout, measurementStatus, margin, marginFrequency, marginAbsolutePower, marginRelativePower, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Mirror of the lower-offset power array wrapper.
        /// </summary>
        internal static int SemFetchUpperOffsetPowerArray(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref double[] absoluteIntegratedPower, ref double[] relativeIntegratedPower, ref double[] absolutePeakPower, ref double[] peakFrequency, ref double[] relativePeakPower, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_SEMFetchUpperOffsetPowerArray(instrumentHandle, selectorString, timeout, absoluteIntegratedPower, relativeIntegratedPower, absolutePeakPower, peakFrequency, relativePeakPower, arraySize, out actualArraySize);
        }

        /// <summary>
        /// traceIndex is forwarded as is; the array is pinned for the call.
        /// </summary>
        internal static unsafe int AcpFetchAbsolutePowersTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, int traceIndex, out double x0, out double dx, ref float[] absolutePowersTrace, int arraySize, out int actualArraySize)
        {
            // Single-array pin for the call's duration.
            fixed (float* tmpAbsolutePowersTrace = absolutePowersTrace)
                return RFmxTDSCDMA_ACPFetchAbsolutePowersTrace(instrumentHandle, selectorString, timeout, traceIndex, out x0, out dx, tmpAbsolutePowersTrace, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Same pattern as AcpFetchAbsolutePowersTrace.
        /// </summary>
        internal static unsafe int AcpFetchRelativePowersTrace(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, int traceIndex, out double x0, out double dx, ref float[] relativePowersTrace, int arraySize, out int actualArraySize)
        {
            // Single-array pin for the call's duration.
            fixed (float* tmpRelativePowersTrace = relativePowersTrace)
                return RFmxTDSCDMA_ACPFetchRelativePowersTrace(instrumentHandle, selectorString, timeout, traceIndex, out x0, out dx, tmpRelativePowersTrace, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Two parallel double arrays share arraySize and are filled in place.
        /// </summary>
        internal static int SlotPowerFetchPowers(RFmxInstrMXHandle instrumentHandle, string selectorString, double timeout, ref double[] slotPower, ref double[] slotPowerDelta, int arraySize, out int actualArraySize)
        {
            return RFmxTDSCDMA_SlotPowerFetchPowers(instrumentHandle, selectorString, timeout, slotPower, slotPowerDelta, arraySize, out actualArraySize);
        }

        /// <summary>
        /// Only the handle is forwarded; there is no selector to scope the call.
        /// </summary>
        internal static int SendSoftwareEdgeTrigger(RFmxInstrMXHandle instrumentHandle)
        {
            return RFmxTDSCDMA_SendSoftwareEdgeTrigger(instrumentHandle);
        }

        /// <summary>
        /// Reads all result names in two native calls, sizing the builder from the first call's
        /// reported length.
        /// </summary>
        internal static int GetAllNamedResultNames(RFmxInstrMXHandle instrumentHandle, string selectorString, out string resultNames, out int defaultResultExists)
        {
            // Zero capacity together with a null buffer makes the first call a size query.
            int arraySize = 0;
            // Receives the length that the next lines use as the buffer capacity.
            int actualResultNamesSize;
            // actualResultNamesSize receives the length to allocate. defaultResultExists is also
            // filled here, then overwritten by the second call.
            int error = RFmxTDSCDMA_GetAllNamedResultNames(instrumentHandle, selectorString, null, arraySize, out actualResultNamesSize, out defaultResultExists);
            // A negative status ends the read with resultNames set to null, unlike GetError, which
            // leaves an empty string on failure.
            if (error < 0)
            {
                resultNames = null;
                return error;
            }
            // Capacity comes from the reported length; for example, 25 gives a 25-character
            // builder, and the same 25 is passed as the length limit.
            StringBuilder resultNamesStr = new StringBuilder(actualResultNamesSize);
            // arraySize is reused only to receive the second call's reported length, which is not
            // read afterward.
            error = RFmxTDSCDMA_GetAllNamedResultNames(instrumentHandle, selectorString, resultNamesStr, actualResultNamesSize, out arraySize, out defaultResultExists);
            // resultNames is set from the builder whatever the second status, so it is non-null on
            // this path.
            resultNames = resultNamesStr.ToString();
            // Returns the second call's status, not the size from the first.
            return error;
        }

        /// <summary>
        /// Pass-through of an int channel number.
        /// </summary>
        internal static int ConfigureFrequencyChannelNumber(RFmxInstrMXHandle instrumentHandle, string selectorString, int channelNumber)
        {
            return RFmxTDSCDMA_CfgFrequencyChannelNumber(instrumentHandle, selectorString, channelNumber);
        }

        /// <summary>
        /// Pass-through of an int attribute ID, the same kind used by the get and set wrappers.
        /// </summary>
        internal static int ResetAttribute(RFmxInstrMXHandle instrumentHandle, string selectorString, int attributeIdentifier)
        {
            return RFmxTDSCDMA_ResetAttribute(instrumentHandle, selectorString, attributeIdentifier);
        }
        #endregion
    }
}
