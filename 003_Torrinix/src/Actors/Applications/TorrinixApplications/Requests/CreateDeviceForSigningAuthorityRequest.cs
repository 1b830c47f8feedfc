namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using Torrinix.Actors.Devices;
using Torrinix.Authentication.Certificates;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;

///<summary>
/// A request for registering or validating a new certifcate with the sigining authority for this tenant.
///</summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "CreateDeviceForSigningAuthorityRequest")]
public sealed record CreateDeviceForSigningAuthorityRequest : AddDeviceRequest, ICreateDeviceForSigningAuthorityRequest
{
	/// <summary>
	/// Create a new request to add a device and create a new account, when trying to register a device with a new tenants signing authority.
	/// </summary>
	/// <param name="certificate">The certificate for the request user</param>
	/// <param name="device">The device that is being registered with the signing authority tracking.</param>
	public CreateDeviceForSigningAuthorityRequest(ICertificate certificate, IEdgeDevice device)
		: base(certificate, device)
	{
	}

	/// <summary>
	/// Reading from JSON is left entirely to the base request, so this type adds no fields of its
	/// own to the payload.
	/// </summary>
	internal CreateDeviceForSigningAuthorityRequest(JsonElement json) : base(json)
	{
	}

	/// <summary>
	/// The prefix and namespace manager are passed through unchanged; element lookups in the base
	/// resolve names against them, so the prefix must be mapped in nsmgr.
	/// </summary>
	internal CreateDeviceForSigningAuthorityRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
	}
}
