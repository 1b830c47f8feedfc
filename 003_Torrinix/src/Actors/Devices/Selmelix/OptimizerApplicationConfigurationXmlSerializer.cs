/*
 * XML counterpart of the JSON helpers: extension methods that build
 * OptimizerApplicationConfiguration from an XmlElement directly, from a named child or as arrays,
 * with Try variants returning nullable results. Every method resolves the same defaults before
 * delegating, so a caller may omit the prefix and the namespace manager.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class OptimizerApplicationConfigurationXmlSerializer
    {
        /// <summary>
        /// Example: calling element.GetOptimizerApplicationConfigurationFromElement() with no
        /// arguments passes prefix ns and a manager from DefaultNamespaceManager that maps ns to
        /// urn:ieee:std:2030.5:ns; a prefix or manager supplied by the caller is used as given
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static OptimizerApplicationConfiguration GetOptimizerApplicationConfigurationFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// The named-property forms resolve the defaults once and hand them to the generic helpers,
        /// together with the direct overload as the converter for each element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static OptimizerApplicationConfiguration GetOptimizerApplicationConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOptimizerApplicationConfigurationFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static OptimizerApplicationConfiguration? TryGetOptimizerApplicationConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOptimizerApplicationConfigurationFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static IReadOnlyList<OptimizerApplicationConfiguration> GetOptimizerApplicationConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOptimizerApplicationConfigurationFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)] 
        public static IReadOnlyList<OptimizerApplicationConfiguration>? TryGetOptimizerApplicationConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOptimizerApplicationConfigurationFromElement);
    }
}
