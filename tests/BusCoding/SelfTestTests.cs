using System;
using torneTec.BusCodingLib;
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;
using Xunit;

namespace BusNavigator.Tests.BusCoding
{
    // BusCodingMessages is static: the tests that read it share one collection and run one after another.
    [CollectionDefinition("BusCodingMessages")]
    public class BusCodingMessagesCollection { }

    [Collection("BusCodingMessages")]
    public class SelfTestTests
    {
        // The three self-tests report nothing; BusLPDU's only reports are its deliberate short-buffer steps.
        [Fact]
        public void SelfTestsPass()
        {
            _ = BusCodingMessages.Messages;
            torneTec.BusCodingLib.BusCoding.SelfTest();
            Assert.Empty(BusCodingMessages.Messages);
            Assert.NotNull(MPDU.SelfTest());
            Assert.Empty(BusCodingMessages.Messages);
            BusLPDU.SelfTest();
            var messages = BusCodingMessages.Messages;
            Assert.Equal(8, messages.Count);
            Assert.All(messages, m => Assert.True(m.Contains("byte size mismatch") || m.Contains("outside the payload of 1 bytes"), m));
        }

        // A failing case is recorded (self-tests run in MessageBox mode), dropped when Quiet, and throws in Assert mode.
        [Fact]
        public void FailedAssertIsRecordedAndThrowsInAssertMode()
        {
            var old = BusCodingMessages.AssertMode;
            try
            {
                _ = BusCodingMessages.Messages;
                BusCodingMessages.AssertMode = BusCodingMessages.BusCodingAssertMode.MessageBox;
                BusCodingMessages.Assert(true);
                BusCodingMessages.Assert(false, "case 1");
                BusCodingMessages.WriteLine("warning");
                Assert.Equal(new[] { "Assert failed: case 1", "warning" }, BusCodingMessages.Messages);
                Assert.Empty(BusCodingMessages.Messages);
                BusCodingMessages.AssertMode = BusCodingMessages.BusCodingAssertMode.Quiet;
                BusCodingMessages.Assert(false, "dropped");
                Assert.Empty(BusCodingMessages.Messages);
                BusCodingMessages.AssertMode = BusCodingMessages.BusCodingAssertMode.Assert;
                Assert.Throws<InvalidOperationException>(() => BusCodingMessages.Assert(false));
            }
            finally
            {
                BusCodingMessages.AssertMode = old;
                _ = BusCodingMessages.Messages;
            }
        }
    }
}
