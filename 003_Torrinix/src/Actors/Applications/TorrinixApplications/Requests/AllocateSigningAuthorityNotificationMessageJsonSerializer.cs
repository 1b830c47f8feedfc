using System.Text.Json;
using System.Net.Http;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.Immutable;
using Torrinix;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Graph;
using Torrinix.Configuration;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Polly;
using Polly.Extensions.Http;
using Torrinix.Graph;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
	/// <summary>
	/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance from json.
	/// </summary>
	public static class AllocateSigningAuthorityNotificationMessageJsonSerializer
	{
		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> from a <see cref="global::System.Text.Json.JsonElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage GetAllocateSigningAuthorityNotificationMessage(this System.Text.Json.JsonElement element)
        {
        	// A fresh instance is built on every call, so a JsonElement that parses to the same
        	// data gives equal but separate objects.
        	return new AllocateSigningAuthorityNotificationMessage(element);
        }

		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> from a short-lived <see cref="global::System.Text.Json.JsonElement"/> listed under a specific propertyName.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage GetAllocateSigningAuthorityNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
		{
			// This method is also passed as a callback by the array overloads. Changing its
			// signature breaks those method-group conversions.
			return element.GetObject(propertyName, GetAllocateSigningAuthorityNotificationMessage);
		}

		/// <summary>
		/// Deserialize an array <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> from a <see cref="global::System.Text.Json.JsonElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage> GetAllocateSigningAuthorityNotificationMessageArray(this System.Text.Json.JsonElement element)
        {
			// This overload reads the element itself as the array, not a named property. The cast
			// throws InvalidCastException if the helper returns a different list type.
			return (global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage>)element.GetObjectArray(GetAllocateSigningAuthorityNotificationMessage);
        }

		/// <summary>
		/// Deserialize an array <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> from a short-lived <see cref="global::System.Text.Json.JsonElement"/> instance listed under a specific attribute name.
		/// </summary>
		/// <returns>The deserialized <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage> GetAllocateSigningAuthorityNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			// The named property must hold an array. How a missing property is handled is left to
			// GetObjectArray.
			return (global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage>)element.GetObjectArray(propertyName, GetAllocateSigningAuthorityNotificationMessage);
		}

		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance from a <see cref="global::System.Text.Json.JsonElement"/> listed under a specific propertyName.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance - else <c>NULL</c>.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage TryGetAllocateSigningAuthorityNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
		{
			// The XML doc states a null return when the property is not found, so callers must
			// check for null.
			return element.TryGetObject(propertyName, GetAllocateSigningAuthorityNotificationMessage);
		}

		/// <summary>
		/// Deserialize an array of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance from a <see cref="global::System.Text.Json.JsonElement"/> listed under a specific propertyName.
		/// </summary>
		/// <returns>The deserialized <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance - else <c>NULL</c>.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage> TryGetAllocateSigningAuthorityNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) 
		{
			// The cast passes a null from TryGetObjectArray through unchanged, so callers get null
			// rather than an empty list.
			return (global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage>)element.TryGetObjectArray(propertyName, GetAllocateSigningAuthorityNotificationMessage);
		}


	}
}
