using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Actors;
using Torrinix.Messaging;
using Torrinix.Principals;
using Microsoft.ApplicationInsights.Channel;
using System.Text.Json;

namespace Torrinix.Actors.Requests
{
  /// <summary>
  /// Represents a request made to a <see cref="Grain"/> instance which includes authentication details.
  /// </summary>
  [XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GrainRequestMessage")]
  public abstract record GrainRequestMessage
    : RequestMessage
    , IGrainRequestMessage
  {

    /// <summary>
    /// The type of equality contract.
    /// </summary>

    protected override Type EqualityContract => typeof(GrainRequestMessage);

    /// <summary>
    /// Initializes a new instance of <see cref="GrainRequestMessage"/>.
    /// </summary>
    /// <param name="correlation">The message instance that is seeking the attention of the other messages to perform this work.</param>
    /// <param name="actorId">The identifier of the <see cref="Grain"/> receiever of the message.</param>
    /// <param name="source">An optional reques source to use when appending, if not given uses  <see cref="RequestSource.None"/>, default is null.</param>
    public GrainRequestMessage(IMessage correlation, Guid actorId, RequestSource? source = default)
            : base(correlation, actorId, source)
    {

    }


    /// <summary>
    /// Initializes <see cref="GrainRequestMessage"/> from JSON.
    /// </summary>
    /// <param name="json">The JSON element used to create message.</param>
    protected GrainRequestMessage(JsonElement json)
    : base(json)
    {

    }

    /// <summary>
    /// Initializes <see cref="GrainRequestMessage"/> from an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element used to create the message.</param>
    /// <param name="defaultPrefix">The XML namespace prefix, defaults to 'ns'.</param>
    /// <param name="nsmgr">The XML namespace manager, defaults to null.</param>
    protected GrainRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr)
    {



    }


/// <summary>
/// Returns the string representation of the object.
/// </summary>
/// <returns>A string representation of the value of the current object, as determined by <see cref="PrintMembers"/>.</returns>
public override string ToString()
{
    var builder = new StringBuilder();
    builder.Append("GrainRequestMessage");
    builder.Append(" { ");

    if (PrintMembers(builder))
        builder.Append(' ');

    builder.Append('}');

    return builder.ToString();
}

protected override bool PrintMembers(System.Text.StringBuilder builder)
{
      return  base.PrintMembers(builder);
            }
public override int GetHashCode()
{
  return base.GetHashCode();
}

public virtual bool Equals(GrainRequestMessage other)
{
    if (ReferenceEquals(this, other))
        return true;
    return  base.Equals((RequestMessage)other);
        
}


    /// <summary>
    /// Exposes the copy constructor of <see cref="GrainRequestMessage"/> for <see cref="GrainRequestMessage"/> derived types.
    /// </summary>
    /// <param name="original">The original <see cref="GrainRequestMessage"/> instance.</param>
    protected GrainRequestMessage(GrainRequestMessage original)
    : base(original)
    {
    }
  }
}
#pragma warning restore 1591
