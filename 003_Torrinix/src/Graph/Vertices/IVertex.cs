/*
 * Abstract graph vertex whose Type string is serialized as pk and marked as the discriminator
 * field of the generated base.
 */
using Torrinix.CodeGeneration;
using System;
using System.Text.Json.Serialization;

namespace Torrinix.Graph.Vertices;

[GenerateClass( 
    IsAbstract = true,
    DiscriminatorAttribute = typeof(AddTypeDiscriminatorAttribute),
    DiscriminatorField = "Type"
)]
public interface IVertex : IResource
{
    Guid Id { get; }

    [JsonPropertyName("pk")]
    [IsDiscriminator]
    new String Type { get; }
}
