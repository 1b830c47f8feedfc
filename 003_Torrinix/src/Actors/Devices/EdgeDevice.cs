using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Authentication.Certificates;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices;

/// <summary>
/// Represents an edge device.
/// </summary>
[XmlType(TypeName = "EdgeDevice", Namespace = "urn:ieee:std:2030.5:ns")]
public abstract record EdgeDevice : VirtualActor, IEdgeDevice
{
  /// <summary>
  /// Initializes a new instance of the <see cref="EdgeDevice"/> type.
  /// </summary>
  /// <param name="id">The id.</param>
  /// <param name="name">The name.</param>
  /// <param name="ownerId">The owner id.</param>
  /// <param name="description">The description.</param>
  /// <param name="hashTags">The hash tags.</param>
  /// <param name="isRemoved">A value indicating whether the resource is deleted.</param>
  /// <param name="removedDate">The date of removal.</param>
  /// <param name="roleScopes">The role scopes.</param>
  protected EdgeDevice(
    Guid id,
    string name,
    Guid ownerId,
    string? description = default,
    IEnumerable<string>? hashTags = default,
    bool? isRemoved = default,
    DateTimeOffset? removedDate = default,
    IRoleScopes? roleScopes = default)
    : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
  {
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="EdgeDevice"/> class.
  /// </summary>
  /// <param name="json">The edge device JSON.</param>
  protected EdgeDevice(JsonElement json) : base(json)
  {
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="EdgeDevice"/> class.
  /// </summary>
  /// <param name="xmlElement">The edge device XML element.</param>
  /// <param name="defaultPrefix">The default namespace prefix.</param>
  /// <param name="nsmgr">The namespace manager.</param>
  protected EdgeDevice(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
  {
  }

  /// <inheritdoc/>
  public override string ToString()
  {
    var builder = new StringBuilder();
    // The label is fixed to EdgeDevice, so derived records print this name unless they override
    // ToString themselves.
    builder.Append(nameof(EdgeDevice));
    builder.Append(" { ");

    // Output takes the form "EdgeDevice { members }"; the space is added only when members were
    // printed.
    if (PrintMembers(builder))
    {
      builder.Append(' ');
    }

    builder.Append('}');

    return builder.ToString();
  }

  /// <inheritdoc/>
  protected override bool PrintMembers(StringBuilder builder)
  {
    // Adds no members of its own and only prints what the base actor provides.
    return base.PrintMembers(builder);
  }
}
