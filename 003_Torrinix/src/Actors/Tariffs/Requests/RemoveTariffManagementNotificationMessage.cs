#pragma warning disable IDE0060
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveTariffManagementNotificationMessage")]
#if HAFNIUM_ACTORS
[MessagePack.MessagePackObject]
#endif
public sealed record RemoveTariffManagementNotificationMessage :
    NotificationMessage<IRemoveTariffManagementRequest>
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("", "CA1860")]
    protected override System.Type EqualityContract => typeof(RemoveTariffManagementNotificationMessage);

    public RemoveTariffManagementNotificationMessage(
        IRemoveTariffManagementRequestMessage request,
        IResponseMessage response,
        Guid targetActorId
        ) : base(request, request.Request, response, targetActorId)
    {
    }

    #region JSON Serialization
    internal RemoveTariffManagementNotificationMessage(JsonElement json) :
        base(
            request: json.GetRemoveTariffManagementRequest("request"),
            json: json
        )
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    #endregion
    #region XML Serialization
    internal RemoveTariffManagementNotificationMessage(
        System.Xml.XmlElement xmlElement,
        string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr
        ) : base(
            request: xmlElement.GetRemoveTariffManagementRequestFromElement("request", defaultPrefix, nsmgr: nsmgr),
            xmlElement,
            defaultPrefix,
            nsmgr
        )
    {
    }

    public async override System.Threading.Tasks.ValueTask ToXmlAsync(
        System.Xml.XmlWriter writer
    )
    {
        await writer.WriteStartElementAsync(
            prefix: null,
            localName: "RemoveTariffManagementNotificationMessage",
            ns: "urn:ieee:std:2030.5:ns"
            ).ConfigureAwait(continueOnCapturedContext: false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);

        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }

    #endregion
    #region Torrinix.Messaging.NotificationMessage
    #region XML Members

    [XmlElement("_rt")]
    [JsonPropertyName("_rt")]
    public override string RequestType => "Actors/Tariffs/Requests/RemoveTariffManagement";
    #endregion
    #endregion

    #region Standard Methods
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();

        builder.Append("RemoveTariffManagementNotificationMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }


    public bool Equals(RemoveTariffManagementNotificationMessage? other)
    {
        return (object)this == other || base.Equals(other);
    }
    #endregion
    #region Copy Constructor

    /// <summary>
    /// Copy constructor
    /// </summary>
    private RemoveTariffManagementNotificationMessage(RemoveTariffManagementNotificationMessage original) : base(original)
    {
    }

    #endregion
}
