/*
 * Holds one text in English and French and picks one of them for a culture name.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.AdminPortal.Models
{
    [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "IdentifierTypo", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "StringLiteralTypo", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "deserialized with System.Text.Json")]
    public class CultureDescription
    {
        public CultureDescription(string english = "", string french = "")
        {
            English = english;
            French = french;
        }

        public string English { get; set; }
        public string French { get; set; }
        /// <summary>
        /// Only the exact name "fr", in any case, selects French; "fr-CA" and null both give
        /// English. An empty French text also falls back to English.
        /// </summary>
        public string GetCultureDescription(string culture)
        {
            if (string.Equals(culture, "fr", StringComparison.OrdinalIgnoreCase))
            {
                return string.IsNullOrEmpty(French) ? English : French;
            }

            return English;
        }
    }
}
