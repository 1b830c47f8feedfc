/*
 * Declares a discriminated grain request message with no payload type argument and no JSON type
 * name.
 */
namespace Torrinix.Actors.Requests;

[AddTypeDiscriminator]
public interface ISoftDeleteGrainRequestMessage : IGrainRequestMessage
{
}
