/*
 * Response message carrying a resource token and an optional expiration value, tagged with a type
 * discriminator.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph.ResourceTokens;
using Torrinix.Messaging;
using System;

namespace Torrinix.Graph.Responses;

[AddTypeDiscriminator]
public interface IResourceTokenResponseMessage : IResponseMessage
{
    Int32? Expiration { get; }
    
    IResourceToken Token { get; }
}
