/*
 * Represents a stored certificate as a graph vertex. It carries the certificate text, the validity
 * window, the subject, the key identifiers and the thumbprint. The JSON constructor reads the base
 * vertex fields and then seven certificate fields by name. ToJson writes the same fields back
 * after the base writes its own, so the two must change together. The nested builder makes
 * collection requests that share the builder's client and differ only in the per-item factory,
 * yielding Certificate or CertificateController records.
 */
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Authentication.Certificates;

/// <summary>
/// The actor view of a stored <see cref="Certificate"/>; it reads the same fields.
/// </summary>
public sealed record CertificateController : VertexController, ICertificate
{
    /// <summary>
    /// Record equality checks this first, so a controller never equals an instance of another
    /// record type even when every field matches.
    /// </summary>
    protected override Type EqualityContract => typeof(CertificateController);

    #region Request Builders

    /// <summary>
    /// Hides the base builder's nested class with new; both factories below pass the builder's
    /// client through unchanged.
    /// </summary>
    public new class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        public CollectionRequest<Certificate> Request()
            => new CollectionRequest<Certificate>(TorrinixGraphClient, CertificateJsonSerializer.GetCertificate);

        /// <summary>
        /// Same client as Request, but items come from the internal controller factory, so only
        /// this assembly can obtain controllers.
        /// </summary>
        internal CollectionRequest<CertificateController> Controller()
            => new CollectionRequest<CertificateController>(TorrinixGraphClient, CertificateJsonSerializer.GetCertificateController);

        /// <summary>
        /// The constraint admits both Certificate and CertificateController; the optional filter
        /// expression defaults to null and goes to the base as is.
        /// </summary>
        public record CollectionRequest<T> : VertexCollectionRequest<T, CollectionRequest<T>> where T : Vertex, ICertificate
        {
            protected override Type EqualityContract => typeof(CollectionRequest<T>);

            internal CollectionRequest(TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator, Expression<Func<T, bool>>? expression = null)
                : base(torrinixGraphClient, allocator, expression)
            {
            }
        }
    }

    #endregion

    /// <summary>
    /// The base reads its vertex fields first; every key read here must match ToJson for a written
    /// controller to read back.
    /// </summary>
    internal CertificateController(JsonElement json) : base(json)
    {
        Cer = json.GetString("cer");
        NotAfter = json.GetDateTimeOffset("notAfter");
        NotBefore = json.GetDateTimeOffset("notBefore");
        Subject = json.GetString("subject");
        SubjectKeyIdentifier = json.GetString("subjectKeyIdentifier");
        Thumbprint = json.GetString("thumbprint");
        AuthorityKeyIdentifier = json.GetString("authorityKeyIdentifier");
    }

    /// <summary>
    /// Calls the base first so the vertex fields land in the same object, then writes the keys the
    /// constructor reads.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteString("cer", Cer);
        writer.WriteDateTimeOffset("notAfter", NotAfter);
        writer.WriteDateTimeOffset("notBefore", NotBefore);
        writer.WriteString("subject", Subject);
        writer.WriteString("subjectKeyIdentifier", SubjectKeyIdentifier);
        writer.WriteString("thumbprint", Thumbprint);
        writer.WriteString("authorityKeyIdentifier", AuthorityKeyIdentifier);
    }

    #region Properties

    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Authentication/Certificates/Certificate";

    [JsonPropertyName("cer")]
    public string Cer { get; init; }

    [JsonPropertyName("notAfter")]
    public DateTimeOffset NotAfter { get; init; }

    [JsonPropertyName("notBefore")]
    public DateTimeOffset NotBefore { get; init; }

    [JsonPropertyName("subject")]
    public string Subject { get; init; }

    [JsonPropertyName("subjectKeyIdentifier")]
    public string SubjectKeyIdentifier { get; init; }

    [JsonPropertyName("thumbprint")]
    public string Thumbprint { get; init; }

    [JsonPropertyName("authorityKeyIdentifier")]
    public string AuthorityKeyIdentifier { get; init; }

    #endregion
}
