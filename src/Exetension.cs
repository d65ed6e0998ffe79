using System;

namespace InspireScanCode
{
    public static class Exetension
    {
        public static DateTime ToDateTime(this string str)
        {
            DateTime m;
            // TryParse uses the current culture, so parsing varies by locale.
            if (DateTime.TryParse(str, out m))
            {
                return m;
            }
            // Null, empty or unparseable text all map to MinValue.
            return DateTime.MinValue;
        }
    }
}
