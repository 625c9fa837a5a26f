/*
 * Exercises the generic attribute calls, the creation, cloning and deletion of signals, and the
 * error queue. Attributes are addressed by a selector string and a numeric id, and a failed call
 * returns a negative status. The failed delete in these tests leaves an error that GetError
 * reports once. Every test shares one process-wide state, so parallel test runs are switched off
 * below.
 */
using Xunit;
using static NationalInstruments.RFmx.TdscdmaMX.Internal.RFmxTdscdmaMXNativeMethods;
using static NationalInstruments.RFmx.TdscdmaMX.Tests.StandIn;

// The native stand-in keeps one shared state for the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NationalInstruments.RFmx.TdscdmaMX.Tests
{
    public class AttributeSignalErrorTests
    {
        [Fact]
        public void AttributesAreKeptUntilReset()
        {
            const string selector = "signal::attributes";
            Assert.Equal(0, CreateSignalConfiguration(Handle, selector));
            Assert.Equal(0, SetAttributeF64(Handle, selector, 11, 1.88e9));
            Assert.Equal(0, SetAttributeI32(Handle, selector, 12, -7));
            Assert.Equal(0, SetAttributeString(Handle, selector, 13, "PXI1Slot2"));

            Assert.Equal(0, GetAttributeF64(Handle, selector, 11, out double f64));
            Assert.Equal(0, GetAttributeI32(Handle, selector, 12, out int i32));
            Assert.Equal(0, GetAttributeString(Handle, selector, 13, out string text));
            Assert.Equal((1.88e9, -7, "PXI1Slot2"), (f64, i32, text));

            // After a reset the id holds no value, so reading it fails instead of returning a
            // default.
            Assert.Equal(0, ResetAttribute(Handle, selector, 11));
            Assert.True(GetAttributeF64(Handle, selector, 11, out _) < 0);

            // A null selector names the default signal, as "" does.
            Assert.Equal(0, SetAttributeI32(Handle, null, 12, 3));
            // Reading with "" returns the 3 written through a null selector, so both reach the
            // same attribute.
            Assert.Equal(3, I32("", 12));
        }

        [Fact]
        public void GetAttributeStringOfAnAttributeNeverSetFailsWithNull()
        {
            // Reading an id that holds no value fails, and the out string is left null rather than
            // empty.
            Assert.True(GetAttributeString(Handle, "", 999, out string text) < 0);
            Assert.Null(text);
        }

        [Fact]
        public void SignalConfigurationsAreCreatedClonedAndDeleted()
        {
            Assert.Equal(0, CreateSignalConfiguration(Handle, "signal::original"));
            Assert.Equal(0, SetAttributeI32(Handle, "signal::original/carrier::0", 21, 5));
            // Cloning takes bare signal names without the "signal::" prefix, and per-carrier
            // attributes are copied too.
            Assert.Equal(0, CloneSignalConfiguration(Handle, "original", "clone"));
            Assert.Equal(0, GetAttributeI32(Handle, "signal::clone/carrier::0", 21, out int cloned));
            Assert.Equal(5, cloned);

            Assert.Equal(0, DeleteSignalConfiguration(Handle, "original"));
            // Deletion removes the signal and its attributes, so both the read and the write below
            // fail.
            Assert.True(GetAttributeI32(Handle, "signal::original/carrier::0", 21, out _) < 0);
            Assert.True(SetAttributeI32(Handle, "signal::original", 21, 5) < 0);
            // Creating "signal::clone" fails because the clone already exists.
            Assert.True(CreateSignalConfiguration(Handle, "signal::clone") < 0);
        }

        [Fact]
        public void GetErrorReportsThePendingErrorOnce()
        {
            // "neverMade" is never created, so the delete fails and leaves an error pending.
            int failure = DeleteSignalConfiguration(Handle, "neverMade");
            Assert.True(failure < 0);

            Assert.Equal(0, GetError(Handle, out int code, out string description));
            Assert.Equal(failure, code);
            Assert.Contains("neverMade", description);

            // A second read returns code 0 and empty text, because the first read consumed the
            // pending error.
            Assert.Equal(0, GetError(Handle, out code, out description));
            Assert.Equal((0, ""), (code, description));
        }

        [Fact]
        public void GetErrorStringDescribesTheCodeGiven()
        {
            int failure = DeleteSignalConfiguration(Handle, "neverMadeEither");
            // The code is passed in explicitly, so the text is looked up from that code rather
            // than from the pending error.
            Assert.Equal(0, GetErrorString(Handle, failure, out string description));
            Assert.Contains("not found", description);
        }
    }
}
