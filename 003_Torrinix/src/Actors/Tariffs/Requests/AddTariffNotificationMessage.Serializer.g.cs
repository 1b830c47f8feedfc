#pragma warning disable CS8500
#pragma warning disable CS9074
#nullable enable
namespace Torrinix.Actors.Tariffs.Requests;

public static class AddTariffNotificationMessageXmlSerializer
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage GetAddTariffNotificationMessageFromElement( this global::System.Xml.XmlElement xmlElement,
        string                                                                                                   defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager                                                                  nsmgr = null)
    {
        return new global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage(xmlElement, 
                                                                                               defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage GetAddTariffNotificationMessageFromElement( this global::System.Xml.XmlElement xmlElement, string propertyName,
        string                                                                                                   defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager                                                                  nsmgr = null)
    {
        return xmlElement.GetObjectFromElement
            (propertyName, 
             defaultPrefix ?? "ns",  nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
             GetAddTariffNotificationMessageFromElement
                 );
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage? TryGetAddTariffNotificationMessageFromElement( this global::System.Xml.XmlElement xmlElement, string propertyName,
        string                                                                                                   defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager                                                                  nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement
            (propertyName, 
                               defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),  GetAddTariffNotificationMessageFromElement
                 );
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage> GetAddTariffNotificationMessageArrayFromElement( this global::System.Xml.XmlElement xmlElement, string propertyName, 
        string                                                                                                   defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager                                                                  nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement
            (propertyName, 
                                        defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTariffNotificationMessageFromElement
                 );
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage>? TryGetAddTariffNotificationMessageArrayFromElement( this global::System.Xml.XmlElement xmlElement, string propertyName, 
        string                                                                                                   defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager                                                                  nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement
            (propertyName, 
                                            defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTariffNotificationMessageFromElement
                 );
    }
}
#nullable restore
#pragma warning restore CS0162
#pragma warning restore CS1587
#pragma warning restore CS8500
#pragma warning restore CS9074
