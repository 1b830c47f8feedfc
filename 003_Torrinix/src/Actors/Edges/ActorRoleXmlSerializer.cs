/*
 * Reads ActorRole values from XML the same way the JSON reader does: the text of the "r" child
 * element picks the concrete role, and that role's own XML reader builds the object. Prefix and
 * namespace manager are optional throughout. A missing prefix becomes "ns", and a missing manager
 * is built from the element. The property and array overloads hand the dispatcher to generic
 * element helpers, with a default manager built from "ns" and the 2030.5 namespace.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Edges;

public static class ActorRoleXmlSerializer
{
    public static ActorRole? GetActorRoleFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The manager used to read "r" here comes from DefaultNamespaceManager given only the
        // prefix. Each case below passes on the caller's nsmgr unchanged, possibly null, so the
        // subtype reader then builds its own manager from "ns" and the 2030.5 namespace.
        switch (xmlElement.GetStringFromElement("r", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) ?? string.Empty)
        {
            case "Actors/Administrator":
                return xmlElement.GetAdministratorFromElement(defaultPrefix ?? "ns", nsmgr);

            case "Actors/Contributor":
                return xmlElement.GetContributorFromElement(defaultPrefix ?? "ns", nsmgr);

            case "Actors/Device":
                return xmlElement.GetDeviceFromElement(defaultPrefix ?? "ns", nsmgr);

            case "Actors/Reader":
                return xmlElement.GetReaderFromElement(defaultPrefix ?? "ns", nsmgr);

            case "Actors/ValidUser":
                return xmlElement.GetValidUserFromElement(defaultPrefix ?? "ns", nsmgr);

            default:
                // An unknown or absent discriminator throws JsonException even on this XML path,
                // so callers handling both formats catch one exception type. "r" is read a second
                // time to build the message.
                throw new JsonException("Invalid virtual discriminator: '" + xmlElement.GetStringFromElement("r", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) + "'.");
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActorRole? GetActorRoleFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetActorRoleFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActorRole? TryGetActorRoleFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetActorRoleFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActorRole?> GetActorRoleArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetActorRoleFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActorRole?> TryGetActorRoleArrayFromElement(this
        XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetActorRoleFromElement);
    }
}
