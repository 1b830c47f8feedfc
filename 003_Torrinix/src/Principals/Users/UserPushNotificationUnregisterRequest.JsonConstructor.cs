/*
 * Builds the record from a JsonElement by reading its installationId string, the same key ToJson
 * writes, into InstallationId.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Principals.Users
{
	public partial record UserPushNotificationUnregisterRequest :
		Torrinix.Graph.IGraphSerializable
	{
		internal UserPushNotificationUnregisterRequest(System.Text.Json.JsonElement json)
		{
			InstallationId = json.GetString("installationId");
		}
	}
}
