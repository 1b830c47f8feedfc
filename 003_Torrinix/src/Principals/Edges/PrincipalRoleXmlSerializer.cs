/*
 * Reads the abstract PrincipalRole from XML the same way the JSON reader does: the text of the "r"
 * child element picks one of five concrete role readers. An unknown value throws JsonException
 * rather than an XML exception. The property, optional and array overloads pass
 * GetPrincipalRoleFromElement to the generic element helpers, so nested and listed roles get the
 * same dispatch.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using static Torrinix.Principals.Edges.AdministratorXmlSerializer;
using static Torrinix.Principals.Edges.ContributorXmlSerializer;
using static Torrinix.Principals.Edges.DeviceXmlSerializer;
using static Torrinix.Principals.Edges.ReaderXmlSerializer;
using static Torrinix.Principals.Edges.ValidUserXmlSerializer;

namespace Torrinix.Principals.Edges;

public static class PrincipalRoleXmlSerializer
{
    public static PrincipalRole GetPrincipalRoleFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The discriminator lookup resolves its own defaults, using DefaultNamespaceManager with
        // the resolved prefix. Each concrete reader gets the caller's nsmgr unchanged, possibly
        // null, and applies its own fallback; ContributorXmlSerializer, for one, falls back to
        // DefaultNamespaceManager() without a prefix. The error path reads "r" a second time to
        // build its message.
        PrincipalRole value = xmlElement.GetStringFromElement("r", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) switch {
            "Principals/Administrator" => xmlElement.GetAdministratorFromElement(defaultPrefix ?? "ns", nsmgr),
            "Principals/Contributor" => xmlElement.GetContributorFromElement(defaultPrefix ?? "ns", nsmgr),
            "Principals/Device" => xmlElement.GetDeviceFromElement(defaultPrefix ?? "ns", nsmgr),
            "Principals/Reader" => xmlElement.GetReaderFromElement(defaultPrefix ?? "ns", nsmgr),
            "Principals/ValidUser" => xmlElement.GetValidUserFromElement(defaultPrefix ?? "ns", nsmgr),
            var discriminator => throw new JsonException("Invalid virtual discriminator: '" + xmlElement.GetStringFromElement("r", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) + "'.")
        };
        return value;
    }

    /// <summary>
    /// These overloads fall back to DefaultNamespaceManager() without a prefix, unlike the
    /// discriminator lookup above, before handing the dispatcher to the generic helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PrincipalRole GetPrincipalRoleFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPrincipalRoleFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PrincipalRole? TryGetPrincipalRoleFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPrincipalRoleFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PrincipalRole> GetPrincipalRoleArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPrincipalRoleFromElement);

    /// <summary>
    /// The Try array overload returns a nullable list, where GetPrincipalRoleArrayFromElement
    /// returns a non-null one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PrincipalRole>? TryGetPrincipalRoleArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPrincipalRoleFromElement);
}
