/*
 * Supplies the XML constructor of the partial UserSelmelixProfileRequest record. It reads a nested
 * UserProfile from "selmelixProfile" and a Guid from "id", using the caller's prefix and namespace
 * manager.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Principals.Users
{
	public sealed partial record UserSelmelixProfileRequest : IUserSelmelixProfileRequest
	{
		internal UserSelmelixProfileRequest(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			SelmelixProfile = xmlElement.GetUserProfileFromElement("selmelixProfile", defaultPrefix, nsmgr);
			Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
		}
	}
}
