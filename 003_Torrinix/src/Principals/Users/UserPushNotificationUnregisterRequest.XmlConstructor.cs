/*
 * Builds the record from an XmlElement by reading its installationId child with the caller's
 * prefix and namespace manager; the XML serializer helpers supply "ns" and a manager for the
 * 2030.5 namespace when callers pass none.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Principals.Users
{
	public sealed partial record UserPushNotificationUnregisterRequest : IUserPushNotificationUnregisterRequest
	{
		internal UserPushNotificationUnregisterRequest(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			InstallationId = xmlElement.GetStringFromElement("installationId", defaultPrefix, nsmgr);
		}
	}
}
