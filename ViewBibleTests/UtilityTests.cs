/*
 * Checks the digit conversions in both directions and which culture names count as Far East.
 */
using BelvoLio.ViewBible;
using Xunit;

namespace ViewBibleTests
{
    public class UtilityTests
    {
        [Fact]
        public void DigitsConvertBetweenRegularAndFullWidth()
        {
            Assert.Equal( "３:１６ ", Utility.ConvertToVerticalNumberStr( "3:16 " ) );
            Assert.Equal( "3 16", Utility.ConvertFullToHalfNumberString( "３ １６" ) );
            // Mixed digits parse as well: "１6" becomes "16" and then the number 16.
            Assert.Equal( 16, Utility.GetNumberValueFromString( "１6" ) );
            Assert.True( Utility.IsNumberChar( '９' ) );
            Assert.False( Utility.IsNumberChar( ':' ) );
        }

        [Fact]
        public void FarEastCulturesAreJapaneseChineseAndKoreanWithOrWithoutRegion()
        {
            foreach ( string culture in new[] { "ja", "ja-JP", "zh", "zh-Hant", "zh-TW", "ko-KR" } )
            {
                Assert.True( Utility.IsFECulture( culture ), culture );
            }
            // "jv" begins with j but does not match, because only the whole part before the first
            // hyphen is compared.
            foreach ( string culture in new[] { "en", "en-US", "jv", "", null } )
            {
                Assert.False( Utility.IsFECulture( culture ), culture ?? "null" );
            }
        }
    }
}
