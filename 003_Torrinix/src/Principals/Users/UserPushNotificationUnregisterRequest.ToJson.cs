/*
 * Writes InstallationId as the installationId property only; the caller must already have opened
 * the enclosing JSON object and must close it afterwards.
 */
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Principals.Users
{
	public partial record UserPushNotificationUnregisterRequest
	{
		public void 
		ToJson(System.Text.Json.Utf8JsonWriter writer)
		{
			writer.WriteString("installationId", InstallationId);
		}
	}
}
