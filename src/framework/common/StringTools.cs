using System.Globalization;

namespace com.mivenia.framework.common
{
    public static class StringTools
    {
        /// <summary>
        /// Die Zahl mit Tausendertrennzeichen, rechts mit Leerzeichen auf die Breite aufgefüllt.
        /// </summary>
        public static string FormatNumberStringPadRight(int number, int width)
        {
            return number.ToString("N0", CultureInfo.CurrentCulture).PadRight(width);
        }
    }
}
