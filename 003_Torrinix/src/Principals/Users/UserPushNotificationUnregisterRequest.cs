/*
 * Defines the immutable request record holding one InstallationId, bound to the name
 * installationId in both JSON and XML; its other partial parts add the readers and writers.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Principals.Users
{
	[XmlType(TypeName = "UserPushNotificationUnregisterRequest", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed partial record UserPushNotificationUnregisterRequest : IUserPushNotificationUnregisterRequest
	{
		/// <summary>
		/// No check is made here, so a null installationId is stored as is, and record equality
		/// compares this value.
		/// </summary>
		public UserPushNotificationUnregisterRequest(string installationId)
		{
			InstallationId = installationId;
		}
		/// <summary>
		/// The identifier for the device that is registered to receive push notifications.
		/// </summary>
		[JsonPropertyName("installationId")]
		[XmlElement("installationId")]
		public string InstallationId
		{
			get;
			init;
		}
		
	}
}
