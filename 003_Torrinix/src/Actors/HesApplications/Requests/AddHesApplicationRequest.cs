/*
 * Declares the request record, which holds one IHesApplication. It is exposed through an init-only
 * property over a readonly field and is named hesApplication for both XML and JSON, matching the
 * names the serializer files read and write.
 */
using Torrinix;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests
{
   [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddHesApplicationRequest", IncludeInSchema = true)]
    public partial record AddHesApplicationRequest : IAddHesApplicationRequest
    {
        private readonly IHesApplication _hesApplication;

        public AddHesApplicationRequest(
            IHesApplication hesApplication
        )
        {
                HesApplication = hesApplication;
        }

        [XmlElement("hesApplication")]
        [JsonPropertyName("hesApplication")]
        public IHesApplication HesApplication { get => _hesApplication; init => _hesApplication = value; }
    }
}
