/*
 * Carries the answer to a request for a client application as a ResponseMessage record whose
 * result is an ITorrinixClientApplication, or a RequestException on failure. Within this record,
 * error messages are built only through ForException. Received messages are built through the
 * internal JSON and XML constructors, which read the "result" member and also hand the element to
 * the base. No public constructor for a successful result is declared here. Output uses
 * base.ToJson, or an XML element named after the type in the IEEE 2030.5 namespace.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.ClientApplications;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Applications.TorrinixApplications.Responses;

[XmlType(TypeName = "TorrinixClientApplicationResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TorrinixClientApplicationResponseMessage
    : ResponseMessage<ITorrinixClientApplication>, ITorrinixClientApplicationResponseMessage
{
    /// <summary>
    /// Records compare EqualityContract when testing equality, so a message of this exact type
    /// never equals another record type built on the same base.
    /// </summary>
    protected override Type EqualityContract
        => typeof(TorrinixClientApplicationResponseMessage);

    /// <summary>
    /// Private, leaving ForException as the public way to make an error message.
    /// </summary>
    private TorrinixClientApplicationResponseMessage(
        IRequestMessage request,
        RequestException error)
        : base(request, error)
    {
    }

    /// <summary>
    /// Wraps the exception together with the request it answers, so the reply stays tied to that
    /// request.
    /// </summary>
    public static TorrinixClientApplicationResponseMessage ForException(
        RequestMessage request,
        RequestException e)
        => new TorrinixClientApplicationResponseMessage(request, e);

    /// <summary>
    /// Reads the payload with TryGetTorrinixClientApplication from "result", and also passes the
    /// whole element to the base.
    /// </summary>
    internal TorrinixClientApplicationResponseMessage(JsonElement json)
        : base(json.TryGetTorrinixClientApplication("result"), json)
    {
    }

    /// <summary>
    /// The result is found with defaultPrefix, as the base reads the envelope using
    /// defaultPrefix.
    /// </summary>
    internal TorrinixClientApplicationResponseMessage(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetTorrinixClientApplicationFromElement("result", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(
        Utf8JsonWriter writer)
        => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(
        XmlWriter writer)
    {
        // Only the outer element name is set here. Attributes come first, while the start tag is
        // open, and then the child elements written by the base.
        await writer.WriteStartElementAsync(null, "TorrinixClientApplicationResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }

    /// <summary>
    /// Type tag written as "_t" in both JSON and XML, naming this response kind by its path.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type
        => "Actors/Applications/TorrinixApplications/Responses/TorrinixClientApplication";

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("TorrinixClientApplicationResponseMessage");
        builder.Append(" { ");
        // The space is added only when PrintMembers wrote members, giving "{ members }". With no
        // members the text ends "{ }".
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(
        StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// Equal references return at once. Otherwise base record equality decides, and that includes
    /// EqualityContract.
    /// </summary>
    public bool Equals(
        TorrinixClientApplicationResponseMessage other)
        => object.ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor for with-expressions; it adds nothing beyond the base copy.
    /// </summary>
    private TorrinixClientApplicationResponseMessage(TorrinixClientApplicationResponseMessage original) : base(original)
    {
    }
}
