// Stand-in for the instrument session handle of the instrument library that the wrappers' usings name,
// which this machine lacks.
// It only carries the native pointer; the stand-in driver (niRFmxTDSCDMA.c) ignores it.
using System;
using System.Runtime.InteropServices;

namespace NationalInstruments.RFmx.InstrMX.Internal
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RFmxInstrMXHandle
    {
#pragma warning disable CS0169 // marshaled as the native handle, never read here
        IntPtr handle;
#pragma warning restore CS0169
    }
}
