/*
 * Declares SolarPanelDefinition as a sealed record over ConfigurableComponent that adds no members
 * of its own. Construction from configuration, JSON or XML, as well as printing, hashing and
 * equality, all defer to the base record.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Devices.SolarPanels;
[XmlType("SolarPanelDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SolarPanelDefinition : ConfigurableComponent, ISolarPanelDefinition
{
    protected override Type EqualityContract => typeof(SolarPanelDefinition);
    public SolarPanelDefinition(IComponentConfiguration? configuration = null) : base(configuration)
    {
    }

    internal SolarPanelDefinition(JsonElement json) : base(json)
    {
    }

    internal SolarPanelDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Produces record-style text. For example, it returns "SolarPanelDefinition { }" when
    /// PrintMembers writes nothing, and "SolarPanelDefinition { members }" otherwise; the space
    /// before the closing brace is added only when members were printed.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("SolarPanelDefinition");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override Int32 GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(SolarPanelDefinition? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}
