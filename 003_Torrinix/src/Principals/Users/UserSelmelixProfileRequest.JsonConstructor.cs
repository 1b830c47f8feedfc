/*
 * Builds the record from a JsonElement by reading selmelixProfile through GetUserProfile and id as
 * a Guid, the same keys ToJson writes.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Principals.Users
{
	public partial record UserSelmelixProfileRequest :
		Torrinix.Graph.IGraphSerializable
	{
		internal UserSelmelixProfileRequest(System.Text.Json.JsonElement json)
		{
			SelmelixProfile = json.GetUserProfile("selmelixProfile");
			Id = json.GetGuid("id");
		}
	}
}
