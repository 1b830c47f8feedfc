/*
 * Builds SelmelixWeatherForecastRequest values from XmlElement nodes through extension methods.
 * Each overload replaces a null defaultPrefix with "ns" and a null nsmgr with
 * xmlElement.DefaultNamespaceManager(), so the rest of the chain always gets a prefix and a
 * manager. The first overload calls the type's constructor directly, and the others pass it as a
 * method group to the shared element helpers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Devices.Selmelix
{
/// <summary>
/// System Xml Serialization
/// </summary>
        public static class SelmelixWeatherForecastRequestXmlSerializer
        {
        /// <summary>
        /// Converts the given element itself. The resolved prefix and manager are handed to the
        /// constructor so it can resolve child names in that prefix's namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixWeatherForecastRequest GetSelmelixWeatherForecastRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// Finds the child named by propertyName through GetObjectFromElement, which receives the
        /// first overload as the converter.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixWeatherForecastRequest? GetSelmelixWeatherForecastRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixWeatherForecastRequestFromElement);

        /// <summary>
        /// Matches the previous overload but goes through TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixWeatherForecastRequest? TryGetSelmelixWeatherForecastRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixWeatherForecastRequestFromElement);

        /// <summary>
        /// Passes the first overload as the converter for the elements that
        /// GetObjectArrayFromElement selects under propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixWeatherForecastRequest> GetSelmelixWeatherForecastRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixWeatherForecastRequestFromElement);

        /// <summary>
        /// The array counterpart of the Try overload above, with a nullable list result.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixWeatherForecastRequest>? TryGetSelmelixWeatherForecastRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixWeatherForecastRequestFromElement);
    }
}
