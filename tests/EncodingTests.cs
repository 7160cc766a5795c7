/*
 * Checks band lookup in FrequencyManager and the Util encodings against fixed values. The cases
 * include overlapping bands, out-of-band frequencies, inclusive bounds and a round trip through
 * hex text.
 */
using Xunit;

namespace LX_NanoRadio.Tests
{
    public class FrequencyManagerTests
    {
        [Fact]
        public void OverlapResolvesToTheFirstBandAndGapsHaveNone()
        {
            // 43–46 MHz lies in Band3 and Band4; Band3 comes first.
            Assert.Equal((36, 4, 8), FrequencyManager.GetInfoByFreq(45).Value);
            // The lookup tuple is (Ndiv, Reg2, TxExpand); GetNdivByReg2(5) returning 44 matches
            // this band.
            Assert.Equal((44, 5, 10), FrequencyManager.GetInfoByFreq(40).Value);
            Assert.Null(FrequencyManager.GetInfoByFreq(100));
            Assert.False(FrequencyManager.IsValidFreq(100));
        }

        [Fact]
        public void BoundsAreInclusive()
        {
            Assert.True(FrequencyManager.IsValidFreq(384));
            Assert.True(FrequencyManager.IsValidFreq(512));
            Assert.False(FrequencyManager.IsValidFreq(512.0001));
            Assert.Equal(4, FrequencyManager.GetInfoByFreq(512).Value.Ndiv);
        }

        [Fact]
        public void NdivByReg2()
        {
            Assert.Equal(44, FrequencyManager.GetNdivByReg2(5));
            Assert.Null(FrequencyManager.GetNdivByReg2(3));
        }
    }

    public class UtilTests
    {
        [Fact]
        public void TextBytesReadBack()
        {
            var parts = Util.GetIntPartsFromFreq(438.5);
            Assert.Equal(new[] { "01", "B6", "13", "88" }, parts);
            // 145.1234 encodes as 00,91,04,D2 (145 = 0x0091, 1234 = 0x04D2). The parts read back
            // as 145 + 1234/10000, compared to six decimals.
            var bytes = Util.HexStringToByteArray(string.Concat(Util.GetIntPartsFromFreq(145.1234)));
            Assert.Equal(145.1234, Util.GetFreqFromIntParts(bytes[0], bytes[1], bytes[2], bytes[3]), 6);
        }

        [Fact]
        public void BKBytes()
        {
            // 438.5 lies in a band with Ndiv 4, so N = 438.5 × 4 × 2^24 / 21.25 ≈ 1384811147 =
            // 0x528A8A8B, followed by Reg2 0 and TxExpand 0. For 145 the bytes 51E1E1E2 give N
            // with Ndiv 12, followed by Reg2 1 and TxExpand 2.
            Assert.Equal(new[] { "52", "8A", "8A", "8B", "00", "00" }, Util.FreqToBKSetting(438.5));
            Assert.Equal(new[] { "51", "E1", "E1", "E2", "01", "02" }, Util.FreqToBKSetting(145));
        }

        [Fact]
        public void HexStrings()
        {
            Assert.Equal(new byte[] { 0x0A, 0x04, 0xFF }, Util.HexStringToByteArray("0A04FF"));
            Assert.Equal(new[] { "0A", "04", "FF" }, Util.ByteArrayToStringArray(new byte[] { 0x0A, 0x04, 0xFF }));
        }
    }
}
