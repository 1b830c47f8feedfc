/*
 * Extension methods that fill a LocalizedString's text with arguments through string.Format. Each
 * count of arguments has two overloads, one taking an IFormatProvider and one using the current
 * culture. Both params overloads return the raw text when the array is null.
 */
using System;
using System.Resources;
using Microsoft.Extensions.Localization;

namespace Microsoft.Extensions.Localization
{
    public static class LocalizedStringExtensions
    {
        /// <summary>
        /// The provider controls how numbers and dates inserted into the text are formatted. A
        /// placeholder index beyond the arguments given throws FormatException.
        /// </summary>
        public static string Format(this LocalizedString self, IFormatProvider provider, object p1)
        {
            return string.Format(provider, self.Value, p1);
        }

        public static string Format(
            this LocalizedString self, IFormatProvider provider, object p1, object p2)
        {
            return string.Format(provider, self.Value, p1, p2);
        }

        public static string Format(
            this LocalizedString self, IFormatProvider provider, object p1, object p2, object p3)
        {
            return string.Format(provider, self.Value, p1, p2, p3);
        }

        public static string Format(
            this LocalizedString self, IFormatProvider provider, params object[] args)
        {
            // A null array skips formatting, so braces in the text are returned as they are.
            if (args != null)
            {
                return string.Format(provider, self.Value, args);
            }

            return self.Value;
        }

        public static string Format(this LocalizedString self, object p1)
        {
            return string.Format(self.Value, p1);
        }

        public static string Format(this LocalizedString self, object p1, object p2)
        {
            return string.Format(self.Value, p1, p2);
        }

        public static string Format(this LocalizedString self, object p1, object p2, object p3)
        {
            return string.Format(self.Value, p1, p2, p3);
        }

        /// <summary>
        /// Without a provider, string.Format uses the current culture.
        /// </summary>
        public static string Format(this LocalizedString self, params object[] args)
        {
            if (args != null)
            {
                return string.Format(self.Value, args);
            }

            return self.Value;
        }
    }
}
