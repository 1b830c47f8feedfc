using System;
using System.Text.Json;
using System.Xml;
using Torrinix.Messaging;
using System.Text.Json.Serialization;
using System.Collections.Immutable;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Text.Json;
using Torrinix.Xml;
using Torrinix.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests;

[JsonGenerateSerializer]
[XmlTypeInfo(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(HesApplicationRequestMessage))]
[JsonTypeValue(nameof(Type), "Actors/HesApplications/Requests/HesApplication")]
public sealed partial record HesApplicationRequestMessage : GrainRequestMessage<IHesApplicationRequest>, IHesApplicationRequestMessage
{
    /// <summary>
    /// The "_t" value is the type discriminator; it must match the JsonTypeValue string on this
    /// record, or JSON payloads will not resolve back to this type.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type
    {
        // The value is fixed, so any serialized message always carries this exact string and
        // changing it would break already stored or in-flight messages.
        get => "Actors/HesApplications/Requests/HesApplication";
    }

    /// <summary>
    /// The notification keeps this request, the response and the target actor id together, so
    /// listeners can see which request produced which outcome.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new HesApplicationNotificationMessage(this, response, targetActorId);
}

[XmlGenerateSerializer]
public static partial class HesApplicationRequestMessageXmlSerializer;

[JsonGenerateSerializer]
public static partial class HesApplicationRequestMessageJsonSerializer;
