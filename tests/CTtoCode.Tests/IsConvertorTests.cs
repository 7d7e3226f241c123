/*
 * The rules of IsConvertor that the converters rest on, over the tables LvDate reads.
 */
using System;
using System.Collections.Generic;
using CTtoCode.Class;
using Xunit;

namespace CTtoCode.Tests
{
    public class IsConvertorTests
    {
        private readonly IsConvertor _jp2 = new IsConvertor(new LvDate().Jp2);

        [Fact]
        public void EncodingTakesTheLongestMatchAndDropsUnknownCharacters()
        {
            // きゃ is one code although き (0D) and ゃ (43) are codes too; X is not in the table.
            Assert.Equal("BF 02 0B ", _jp2.ToCodes("きゃあXか"));
            // With spaces each token must be a whole text of the table.
            Assert.Equal("BF 02 ", _jp2.ToCodes("きゃ  あ", true));
            Assert.Throws<KeyNotFoundException>(() => _jp2.ToCodes("きゃあ", true));
        }

        [Fact]
        public void DecodingReadsHexTokensAndThrowsOnUnknownCodes()
        {
            Assert.Equal("きゃ【np】あ", _jp2.ToChars("bf  C2\r\n02"));
            Assert.Throws<KeyNotFoundException>(() => _jp2.ToChars("02 FE"));
            Assert.Throws<FormatException>(() => _jp2.ToChars("0G"));
        }
    }
}
