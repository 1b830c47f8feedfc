using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Principals.Users
{
	[XmlType(TypeName = "UserSelmelixProfileRequest", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed partial record UserSelmelixProfileRequest : IUserSelmelixProfileRequest
	{
		/// <summary>
		/// Both values are stored as given; neither argument is checked.
		/// </summary>
		public UserSelmelixProfileRequest(IUserProfile selmelixProfile, System.Guid id)
		{
			SelmelixProfile = selmelixProfile;
			Id = id;
		}
		/// <summary>
		/// This structure can be utilised by other models
		/// </summary>
		[JsonPropertyName("selmelixProfile")]
		[XmlElement("selmelixProfile")]
		public IUserProfile SelmelixProfile
		{
			// Init-only, so a changed copy is made with a with-expression rather than by
			// assignment.
			get;
			init;
		}

		/// <summary>
		/// The unique identifier of the user.
		/// </summary>
		[JsonPropertyName("id")]
		[XmlElement("id")]
		public System.Guid Id
		{
			// A Guid always holds a value; an unset id reads as Guid.Empty, not null.
			get;
			init;
		}
		
	}
}
