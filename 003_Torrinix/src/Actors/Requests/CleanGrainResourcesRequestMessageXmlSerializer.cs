/*
 * Extension methods on XmlElement that read CleanGrainResourcesRequestMessage records from XML,
 * laid out the same way as the notification reader. The single-element overload calls the
 * request's XML constructor with prefix "ns" and, when no manager is given, one from
 * DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns. The named, Try and array
 * overloads resolve the same defaults and pass that overload to the matching Torrinix helper.
 * Nested and repeated elements are therefore parsed the same way as a lone one.
 */
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Requests;

public static class CleanGrainResourcesRequestMessageXmlSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static CleanGrainResourcesRequestMessage GetCleanGrainResourcesRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // Because ?? evaluates its right side only for a null argument, a manager is built only
        // when the caller passes none, and a supplied prefix is used as given.
        return new CleanGrainResourcesRequestMessage( xmlElement,
                                                      defaultPrefix ?? "ns",
                                                      nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static CleanGrainResourcesRequestMessage GetCleanGrainResourcesRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.GetObjectFromElement( propertyName,
                                                defaultPrefix ?? "ns",
                                                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                GetCleanGrainResourcesRequestMessageFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static CleanGrainResourcesRequestMessage? TryGetCleanGrainResourcesRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.TryGetObjectFromElement( propertyName,
                                                   defaultPrefix ?? "ns",
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                   GetCleanGrainResourcesRequestMessageFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<CleanGrainResourcesRequestMessage> GetCleanGrainResourcesRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // The helper receives the single-element overload as its per-item factory, so each element
        // under propertyName is read by the request's XML constructor.
        return xmlElement.GetObjectArrayFromElement( propertyName,
                                                     defaultPrefix ?? "ns",
                                                     nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                     GetCleanGrainResourcesRequestMessageFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<CleanGrainResourcesRequestMessage> TryGetCleanGrainResourcesRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // Uses the Try helper rather than the Get helper above, passing the same defaults and
        // factory.
        return xmlElement.TryGetObjectArrayFromElement( propertyName,
                                                        defaultPrefix ?? "ns",
                                                        nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                        GetCleanGrainResourcesRequestMessageFromElement );
    }
}
