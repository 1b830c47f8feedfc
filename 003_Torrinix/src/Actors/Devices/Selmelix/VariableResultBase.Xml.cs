/*
 * Reads a variable result from an XML element's attributeType, component and variable children and
 * writes it as a VariableResultBase element in the urn:ieee:std:2030.5:ns namespace. Writing is
 * split into virtual steps (start tag, attributes, child elements, end tag), so a derived record
 * can override one step and keep the rest.
 */
using System;
using System.Xml;
using System.Threading.Tasks;

namespace Torrinix.Actors.Devices.Selmelix
{
#pragma warning disable CS0102
    using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

    public partial record VariableResultBase
    {
        /// <summary>
        /// Child elements are looked up with the passed defaultPrefix, so they match names in the
        /// namespace mapped by the given namespace manager.
        /// </summary>
        internal VariableResultBase(
            XmlElement xmlElement,
            string defaultPrefix,
            XmlNamespaceManager nsmgr) : this (
                attribute: xmlElement.TryGetVariableAttributeFromElement("attributeType", defaultPrefix: defaultPrefix, nsmgr: nsmgr),
                component: xmlElement.GetComponentFromElement("component", defaultPrefix: defaultPrefix, nsmgr: nsmgr),
                variable: xmlElement.GetVariableFromElement("variable", defaultPrefix: defaultPrefix, nsmgr: nsmgr))
        { }



        public virtual async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            // Attributes have to be written right after the start tag and before any child, so the
            // attribute step must stay ahead of the element step.
            await writer.WriteStartElementAsync(prefix: default, localName: "VariableResultBase", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Writes no attributes; because it is virtual, a derived record can override it.
        /// </summary>
        public virtual ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer) => ValueTask.CompletedTask;

        public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Child order is attributeType, then component, then variable.
            await writer.SafeWriteStringEnumToElementAsync("attributeType", default, default, this.Attribute).ConfigureAwait(false);
            await writer.WriteObjectToElementAsync("component", default, default, this.Component).ConfigureAwait(false);
            await writer.WriteObjectToElementAsync("variable", default, default, this.Variable).ConfigureAwait(false);
        }
    }
}
