// Stand-in for the single-precision complex sample type that the wrappers pass, which this machine
// lacks: a real part then an imaginary part, laid out as the native driver reads them.
using System.Runtime.InteropServices;

namespace NationalInstruments
{
    [StructLayout(LayoutKind.Sequential)]
    public struct ComplexSingle
    {
        readonly float real;
        readonly float imaginary;

        public ComplexSingle(float real, float imaginary)
        {
            this.real = real;
            this.imaginary = imaginary;
        }

        public float Real => real;

        public float Imaginary => imaginary;
    }
}
