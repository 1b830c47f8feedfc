/*
 * Adds XmlElement extension methods that build InstallationAddress records from XML, in the same
 * pattern as the JSON extension set. Each method first fills in any missing settings: the prefix
 * "ns" when none is given, and the element's DefaultNamespaceManager when no manager is given. It
 * then either calls the XML constructor directly or passes the element-level overload as a factory
 * to a generic helper that reads a named child or an array.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CustomerService
{
    public static class InstallationAddressXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining), Pure]
        public static InstallationAddress GetInstallationAddressFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => new InstallationAddress(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        [MethodImpl(MethodImplOptions.AggressiveInlining), Pure]
        public static InstallationAddress GetInstallationAddressFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetInstallationAddressFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining), Pure]
        public static InstallationAddress? TryGetInstallationAddressFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetInstallationAddressFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining), Pure]
        public static IReadOnlyList<InstallationAddress> GetInstallationAddressArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetInstallationAddressFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining), Pure]
        public static IReadOnlyList<InstallationAddress>? TryGetInstallationAddressArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetInstallationAddressFromElement);
    }
}
