/*
 * Reads CurrencyCodes enum values from JSON and XML for the tariff types in this namespace. Every
 * method hands the work to a generic string-enum helper with CurrencyCodes as the type argument.
 * The helpers cover a bare value, a named property and arrays, and in XML either child elements or
 * attributes. The XML overloads fall back to the "ns" prefix but get no default namespace manager,
 * so callers have to supply one.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Torrinix.Actors.HesApplications;
using Torrinix.Text.Json;

#nullable enable

#pragma warning disable 1591, CS1573
namespace Torrinix.Actors.HesApplications
{
    #region CurrencyCodes

    /// <summary>
    /// The CurrencyCodesJsonSerializer class reads from JSON the monetary currency that applies to rateComponent objects in 2030.5, which is used in tariff and pricing structures in a HAN DR management program.
    /// </summary>
    public static class CurrencyCodesJsonSerializer
    {
        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CurrencyCodes GetCurrencyCodes(this JsonElement element)
        {
            // Reads the element itself as a string-encoded enum value. The overloads below look up
            // a named property first.
            return element.GetStringEnum<CurrencyCodes>();
        }

        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CurrencyCodes GetCurrencyCodes(this JsonElement element, String propertyName)
        {
            return element.GetStringEnum<CurrencyCodes>(propertyName);
        }

        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CurrencyCodes? TryGetCurrencyCodes(this JsonElement element, String propertyName)
        {
            // Unlike GetCurrencyCodes, this returns a nullable CurrencyCodes, so a caller can tell
            // an absent property from a present value.
            return element.TryGetStringEnum<CurrencyCodes>(propertyName);
        }

        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CurrencyCodes> GetCurrencyCodesArray(this JsonElement element)
        {
            // Reads a JSON array of string values, mapping each entry to CurrencyCodes through the
            // same helper.
            return element.GetStringEnumArray<CurrencyCodes>();
        }

        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CurrencyCodes> GetCurrencyCodesArray(this JsonElement element, String propertyName)
        {
            return element.GetStringEnumArray<CurrencyCodes>(propertyName);
        }

        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CurrencyCodes> TryGetCurrencyCodesArray(this JsonElement element, String propertyName)
        {
            // The Try array variant returns a non-nullable list, unlike the single-value Try,
            // which returns a nullable value.
            return element.TryGetStringEnumArray<CurrencyCodes>(propertyName);
        }
    }
    #endregion

    #region CurrencyCodes

    /// <summary>
    /// The CurrencyCodesXmlSerializer class reads from XML the monetary currency that applies to rateComponent objects in 2030.5, which is used in tariff and pricing structures in a HAN DR management program.
    /// </summary>
    public static class CurrencyCodesXmlSerializer
    {
        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CurrencyCodes GetCurrencyCodesFromElement(this XmlElement element)
        {
            // The parameterless overload reads the text of the given element directly, without any
            // name, prefix or namespace lookup.
            return element.GetStringEnumFromElement<CurrencyCodes>();
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CurrencyCodes GetCurrencyCodesFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // defaultPrefix is declared non-nullable, but a null argument still becomes "ns".
            // nsmgr gets no fallback, unlike the RateComponentInterval XML readers, so it must
            // already bind the chosen prefix.
            return element.GetStringEnumFromElement<CurrencyCodes>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CurrencyCodes? TryGetCurrencyCodesFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumFromElement<CurrencyCodes>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CurrencyCodes> GetCurrencyCodesArrayFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The array form reads the repeated child elements named propertyName and maps each to
            // a CurrencyCodes value.
            return element.GetStringEnumArrayFromElement<CurrencyCodes>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CurrencyCodes> TryGetCurrencyCodesArrayFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumArrayFromElement<CurrencyCodes>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CurrencyCodes GetCurrencyCodesFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The attribute readers look up an attribute named propertyName on the element instead
            // of a child element, using the same prefix fallback.
            return element.GetStringEnumFromAttribute<CurrencyCodes>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CurrencyCodes? TryGetCurrencyCodesFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The nullable return lets a caller tell a missing attribute apart from a present
            // value.
            return element.TryGetStringEnumFromAttribute<CurrencyCodes>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CurrencyCodes> GetCurrencyCodesArrayFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
        {
            return element.GetStringEnumArrayFromAttribute<CurrencyCodes>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CurrencyCodes> TryGetCurrencyCodesArrayFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The Try attribute array variant returns a list even though the single-value Try
            // variants return nullable values.
            return element.TryGetStringEnumArrayFromAttribute<CurrencyCodes>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }
    }
    #endregion
}
