/*
 * Extension methods on XmlElement that read CleanGrainResourcesNotificationMessage records from
 * XML in the urn:ieee:std:2030.5:ns namespace. Every overload fills in missing arguments the same
 * way. The prefix defaults to "ns", and the namespace manager defaults to one built by
 * DefaultNamespaceManager with that prefix and namespace. The first overload calls the message's
 * internal XML constructor. The rest hand it as the factory to helpers that find one named child
 * element or a list of them.
 */
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Requests;

public static class CleanGrainResourcesNotificationMessageXmlSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static CleanGrainResourcesNotificationMessage GetCleanGrainResourcesNotificationMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // With no optional arguments, a call passes prefix "ns" and a manager that binds "ns" to
        // urn:ieee:std:2030.5:ns, so the constructor gets a prefix that the manager knows. The ??
        // operator evaluates DefaultNamespaceManager only when nsmgr is null, so a caller-supplied
        // manager is passed on as given and none is built.
        return new CleanGrainResourcesNotificationMessage( xmlElement,
                                                           defaultPrefix ?? "ns",
                                                           nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static CleanGrainResourcesNotificationMessage GetCleanGrainResourcesNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // The factory is the one-element overload above, so a child element found under
        // propertyName is parsed exactly like a top-level element.
        return xmlElement.GetObjectFromElement( propertyName,
                                                defaultPrefix ?? "ns",
                                                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                GetCleanGrainResourcesNotificationMessageFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static CleanGrainResourcesNotificationMessage? TryGetCleanGrainResourcesNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.TryGetObjectFromElement( propertyName,
                                                   defaultPrefix ?? "ns",
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                   GetCleanGrainResourcesNotificationMessageFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<CleanGrainResourcesNotificationMessage> GetCleanGrainResourcesNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // Resolves the same defaults as the single lookups, so every element in the list is read
        // with one prefix and one manager.
        return xmlElement.GetObjectArrayFromElement( propertyName,
                                                     defaultPrefix ?? "ns",
                                                     nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                     GetCleanGrainResourcesNotificationMessageFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<CleanGrainResourcesNotificationMessage>? TryGetCleanGrainResourcesNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.TryGetObjectArrayFromElement( propertyName,
                                                        defaultPrefix ?? "ns",
                                                        nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                        GetCleanGrainResourcesNotificationMessageFromElement );
    }
}
