/*
 * Group principal with an owner id and a name, tagged by a type discriminator.
 */
using Torrinix.CodeGeneration;
using System;
using System.Text.Json.Serialization;

namespace Torrinix.Principals.Groups;

[AddTypeDiscriminator]
public interface ITorrinixGroup : ITorrinixUserOrGroup
{
    Guid OwnerId { get; }

    String Name { get; }
}
