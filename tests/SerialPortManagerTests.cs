/*
 * Checks, through a shared radio fixture, that a two-byte AT write reads back one byte per
 * address.
 */
using Xunit;

namespace LX_NanoRadio.Tests
{
    [Collection("radio")]
    public class SerialPortManagerTests
    {
        private readonly RadioFixture radio;

        public SerialPortManagerTests(RadioFixture radio)
        {
            this.radio = radio;
            radio.Connect();
        }

        [Fact]
        public void WrittenBytesReadBack()
        {
            var port = radio.Port;
            Assert.Equal("OK", port.SendATCommand("AT+EEPW=0x7F0,12,AB"));
            // Expects reads to accept addresses with or without 0x, with the second byte at the
            // next address.
            Assert.Equal("12", port.SendATCommand("AT+EEPR=7F0"));
            Assert.Equal("AB", port.SendATCommand("AT+EEPR=0x7F1"));
        }
    }
}
