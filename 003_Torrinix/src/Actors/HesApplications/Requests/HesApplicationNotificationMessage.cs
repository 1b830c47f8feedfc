using System.Text.Json;
using System.Xml;
using Torrinix.Messaging;
using System.Text.Json.Serialization;
using System.Collections.Immutable;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Xml;
using Torrinix.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonGenerateSerializer]
[XmlTypeInfo(Namespace = "urn:ieee:std:2030.5:ns", TypeName =  nameof(HesApplicationNotificationMessage))]
[JsonTypeValue(nameof(RequestType), "Actors/HesApplications/Requests/HesApplication")]
public sealed partial record HesApplicationNotificationMessage : NotificationMessage<IHesApplicationRequest>
{
    /// <summary>
    /// "_rt" names the request type this notification answers; it must equal the JsonTypeValue
    /// string declared on the record.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType {
        // Must stay identical to the request message's type string so a notification can be paired
        // with the request kind that raised it.
        get => "Actors/HesApplications/Requests/HesApplication";
    }
}

[XmlGenerateSerializer]
public static partial class HesApplicationNotificationMessageXmlSerializer;

[JsonGenerateSerializer]
public static partial class HesApplicationNotificationMessageJsonSerializer;
