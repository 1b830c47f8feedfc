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
	/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> instance from json.
	/// </summary>
	public static class KeepConnectionAliveRequestMessageJsonSerializer
	{
		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> from a <see cref="global::System.Text.Json.JsonElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage GetKeepConnectionAliveRequestMessage(this System.Text.Json.JsonElement element)
        {
        	// A new message is built on every call, including a fresh parse of the nested
        	// "request" property.
        	return new KeepConnectionAliveRequestMessage(element);
        }

		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> from a short-lived <see cref="global::System.Text.Json.JsonElement"/> listed under a specific propertyName.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage GetKeepConnectionAliveRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
		{
			// This method is the per-item callback for the overloads below. Changing its signature
			// breaks them.
			return element.GetObject(propertyName, GetKeepConnectionAliveRequestMessage);
		}

		/// <summary>
		/// Deserialize an array <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> from a <see cref="global::System.Text.Json.JsonElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage> GetKeepConnectionAliveRequestMessageArray(this System.Text.Json.JsonElement element)
        {
			// The element itself must be a JSON array. The cast throws InvalidCastException if the
			// helper returns a different list type.
			return (global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage>)element.GetObjectArray(GetKeepConnectionAliveRequestMessage);
        }

		/// <summary>
		/// Deserialize an array <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> from a short-lived <see cref="global::System.Text.Json.JsonElement"/> instance listed under a specific attribute name.
		/// </summary>
		/// <returns>The deserialized <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage> GetKeepConnectionAliveRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
		{
			// This reads the array stored under propertyName, and each item goes through the
			// single-message reader.
			return (global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage>)element.GetObjectArray(propertyName, GetKeepConnectionAliveRequestMessage);
		}

		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> instance from a <see cref="global::System.Text.Json.JsonElement"/> listed under a specific propertyName.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> instance - else <c>NULL</c>.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage TryGetKeepConnectionAliveRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
		{
			// The XML doc states a null return when the property is absent, so callers must check
			// for null.
			return element.TryGetObject(propertyName, GetKeepConnectionAliveRequestMessage);
		}

		/// <summary>
		/// Deserialize an array of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> instance from a <see cref="global::System.Text.Json.JsonElement"/> listed under a specific propertyName.
		/// </summary>
		/// <returns>The deserialized <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage"/> instance - else <c>NULL</c>.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage> TryGetKeepConnectionAliveRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) 
		{
			// A null from TryGetObjectArray passes through the cast unchanged, so callers get null
			// rather than an empty list.
			return (global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.KeepConnectionAliveRequestMessage>)element.TryGetObjectArray(propertyName, GetKeepConnectionAliveRequestMessage);
		}


	}
}
