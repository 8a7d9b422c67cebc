using System;
using System.Text;

namespace BelvoLio.ViewBible
{
    /// <summary>
    /// Digit and culture helpers. Vertical text shows the full-width digits U+FF10 to U+FF19, so
    /// both digit forms count as numbers.
    /// </summary>
    public static class Utility
    {
        private const int c_FullWidthOffset = '０' - '0';

        public static bool IsNumberChar( char c )
        {
            return ('0' <= c && c <= '9') || ('０' <= c && c <= '９');
        }
        /// <summary>
        /// True for Japanese, Chinese in any form and Korean, with or without a region.
        /// </summary>
        public static bool IsFECulture( String strCulture )
        {
            if ( String.IsNullOrEmpty( strCulture ) )
            {
                return false;
            }
            String strLanguage = strCulture.Split( '-' )[0].ToLowerInvariant();
            return strLanguage == "ja" || strLanguage == "zh" || strLanguage == "ko";
        }
        /// <summary>
        /// 0-9 become full-width digits; every other character, the colon included, stays.
        /// </summary>
        public static String ConvertToVerticalNumberStr( String str )
        {
            StringBuilder sb = new StringBuilder( str.Length );
            foreach ( char c in str )
            {
                sb.Append( ('0' <= c && c <= '9') ? (char)(c + c_FullWidthOffset) : c );
            }
            return sb.ToString();
        }
        /// <summary>
        /// Full-width digits become 0-9; every other character stays.
        /// </summary>
        public static String ConvertToRegularNumberStr( String str )
        {
            StringBuilder sb = new StringBuilder( str.Length );
            foreach ( char c in str )
            {
                sb.Append( ('０' <= c && c <= '９') ? (char)(c - c_FullWidthOffset) : c );
            }
            return sb.ToString();
        }
        public static String ConvertFullToHalfNumberString( String str )
        {
            return ConvertToRegularNumberStr( str );
        }
        public static int GetNumberValueFromString( String str )
        {
            return int.Parse( ConvertToRegularNumberStr( str ) );
        }
    }
}
