/*
 * Restriction described by three strings: name, type and value; CS1591 missing-documentation
 * warnings are suppressed around it.
 */
using Torrinix.Graph;
using System;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

#pragma warning disable CS1591
[GenerateInterface]
public partial interface IActiveRestrictionType : IGraphSerializable
{
    string Name { get; }
    string Type { get; }
    string Value { get; }
}
#pragma warning restore CS1591
