/*
 * Maps TariffConfiguration to and from System.Xml, layered on the ComponentConfiguration XML
 * mapping. The internal constructor passes the element, prefix and namespace manager to the base
 * constructor, then reads the meter, name, tariff and utility child elements. Name and utility are
 * read through the non-Try getter. ToXmlAsync writes its own TariffConfiguration element in the
 * urn:ieee:std:2030.5:ns namespace rather than calling the base version. WriteXmlElementsAsync
 * writes the base child elements before the four tariff elements, so the base fields come first in
 * the output.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Configuration;
using Torrinix.Graph;
// ReSharper disable All

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record TariffConfiguration : IXmlSerialize
{
    [SetsRequiredMembers]
    internal TariffConfiguration(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
        MeterId = xmlElement.TryGetStringFromElement("meter", defaultPrefix, nsmgr);
        TariffName = xmlElement.GetStringFromElement("name", defaultPrefix, nsmgr);
        TariffStructure = xmlElement.TryGetStringFromElement("tariff", defaultPrefix, nsmgr);
        Utility = xmlElement.GetStringFromElement("utility", defaultPrefix, nsmgr);	
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TariffConfiguration", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("meter", null, null, MeterId).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("name", null, null, TariffName).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("tariff", null, null, TariffStructure).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("utility", null, null, Utility).ConfigureAwait(false);
    }
}
