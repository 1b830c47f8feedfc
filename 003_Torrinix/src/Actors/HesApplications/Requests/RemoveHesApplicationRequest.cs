/*
 * Declares a sealed remove request that derives from AddHesApplicationRequest and adds no data;
 * because records compare runtime type, it never equals an add request with the same
 * HesApplication.
 */
using Torrinix;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveHesApplicationRequest", IncludeInSchema = true)]
    public sealed partial record RemoveHesApplicationRequest : AddHesApplicationRequest, IRemoveHesApplicationRequest
    {

        public RemoveHesApplicationRequest(
            IHesApplication hesApplication
        ) : base(hesApplication)
        {
        }
    }
}
