// Part of the stand-ins (stubs/Device, and linked into stubs/GraphService): an answer to a request built as it travels
// on the wire (the envelope with `_cid` = the request's id and a `result`) and read back through 003's
// MessageJsonSerializer, so that the answer is the project's own response type.
using System.Buffers;
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Device;

internal static class WireReply
{
    public static TResponse To<TResponse>(RequestMessage request, IJsonSerialize result)
        where TResponse : ResponseMessage
    {
        var buffer = new ArrayBufferWriter<byte>();
        using (var writer = new Utf8JsonWriter(buffer))
        {
            writer.WriteStartObject();
            writer.WriteString("_aid", request.ActorId);
            writer.WriteString("_cid", request.Id);
            writer.WriteNumber("_p", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            writer.WriteString("_t", GraphTypeExtensions.DiscriminatorForType<TResponse>());
            writer.WriteString("_uid", request.UserId);
            writer.WriteString("id", Guid.NewGuid());
            writer.WriteObject("result", result);
            writer.WriteEndObject();
        }
        using var document = JsonDocument.Parse(buffer.WrittenMemory);
        return (TResponse)document.RootElement.GetMessage();
    }
}
