/*
 * Gives RemoveHesApplicationRequest an XML constructor that forwards the element, prefix and
 * namespace manager unchanged to the base record, which reads hesApplication.
 */
using Torrinix;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Xml;
    using System.Xml.Serialization;

    public partial record RemoveHesApplicationRequest
    {
        internal RemoveHesApplicationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }
    }
}
