using System;
using System.Buffers;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;

using Torrinix;
using Torrinix.Graph.Vertices;
using Torrinix.Graph;
using Torrinix.Principals;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Technicians;

public sealed record TorrinixTechnicianController : TorrinixPrincipalController, ITorrinixTechnician
{
    protected override Type EqualityContract => typeof(TorrinixTechnicianController);

    #region Request Builders

    public class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        public RequestBuilder this[Guid id] => new RequestBuilder(id, TorrinixGraphClient);
    }

    public sealed record RequestBuilder : TorrinixPrincipalController.RequestBuilder
    {
        protected override Type EqualityContract => typeof(RequestBuilder);

        internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient)
        {
        }

        public new RequestBuilder.EntityRequest<TorrinixTechnician> Request()
          => new RequestBuilder.EntityRequest<TorrinixTechnician>(ControllerId, TorrinixGraphClient, TorrinixTechnicianJsonSerializer.GetTorrinixTechnician);

        internal RequestBuilder.EntityRequest<TorrinixTechnicianController> Controller()
          => new RequestBuilder.EntityRequest<TorrinixTechnicianController>(ControllerId, TorrinixGraphClient, TorrinixTechnicianJsonSerializer.GetTorrinixTechnicianController);

        public record EntityRequest<T> : TorrinixPrincipalController.RequestBuilder.EntityRequest<T> where T : Vertex, ITorrinixTechnician
        {
            protected override Type EqualityContract => typeof(EntityRequest<T>);

            internal EntityRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator)
            {
            }
        }
    }

    #endregion

    internal TorrinixTechnicianController(JsonElement json) : base(json) { }

    #region Json Serialization

    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    #endregion

    #region Properties
    
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Principals/Technicians/TorrinixTechnician";
    
    #endregion
    
    #region Equality Members

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("TorrinixTechnicianController");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
      => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    public bool Equals(TorrinixTechnicianController? other) => ReferenceEquals(this, other) || base.Equals(other);

    private TorrinixTechnicianController(TorrinixTechnicianController original) : base(original) { }

    #endregion
}
