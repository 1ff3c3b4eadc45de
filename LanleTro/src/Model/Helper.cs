/*
 * Parses numeric text by en-US rules whatever the machine's culture; invalid or null input throws.
 */
using System.Globalization;

namespace LanleTro.Model {
    public static class Helper {
        public static double GetParsedDouble(string input) {

            return double.Parse(input, NumberStyles.Float, CultureInfo.CreateSpecificCulture("en-US"));
        }
    }
}
