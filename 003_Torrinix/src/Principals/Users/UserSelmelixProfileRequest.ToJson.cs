/*
 * Writes selmelixProfile and then id as two properties; the method writes no start or end of
 * object, so the caller must open and close it.
 */
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Principals.Users
{
	public partial record UserSelmelixProfileRequest
	{
		public void 
		ToJson(System.Text.Json.Utf8JsonWriter writer)
		{
			JsonElementExtensions.WriteObject<IUserProfile>(writer, "selmelixProfile", SelmelixProfile);
			JsonElementExtensions.WriteGuid(writer, "id", Id);
		}
	}
}
