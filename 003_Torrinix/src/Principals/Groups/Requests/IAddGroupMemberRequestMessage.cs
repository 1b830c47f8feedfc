/*
 * Request message carrying a GroupId, tagged by a type discriminator for polymorphic
 * serialization.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Messaging;
using System;
using System.Text.Json.Serialization;

namespace Torrinix.Principals.Groups.Requests;

[AddTypeDiscriminator]
public interface IAddGroupMemberRequestMessage : IRequestMessage
{
    Guid GroupId { get; }
}
