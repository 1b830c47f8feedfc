/*
 * Provides extension methods on JsonElement that read an AddHvacDeviceRequestMessage from the
 * element, from a named property, or from an array. Every overload except the first passes the
 * first as a method group to a Torrinix.Text.Json helper. As a result, all paths build the message
 * through its JsonElement constructor.
 */
namespace Torrinix.Actors.Sites.Requests
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Text.Json;
    using Torrinix.Text.Json;
    using Torrinix.Messaging;

	/// <summary>
	/// The Get and TryGet overloads differ only in the helper they call: GetObject versus
	/// TryGetObject, and GetObjectArray versus TryGetObjectArray. The element-reading step is the
	/// same for all of them.
	/// </summary>
	public static class AddHvacDeviceRequestMessageJsonSerializer
	{
		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddHvacDeviceRequestMessage GetAddHvacDeviceRequestMessage(
			this JsonElement element) => new AddHvacDeviceRequestMessage(element);

		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddHvacDeviceRequestMessage GetAddHvacDeviceRequestMessage(
			this JsonElement element,
			string propertyName) => element.GetObject(propertyName, GetAddHvacDeviceRequestMessage);

		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddHvacDeviceRequestMessage TryGetAddHvacDeviceRequestMessage(
			this JsonElement element,
			string propertyName) => element.TryGetObject(propertyName, GetAddHvacDeviceRequestMessage);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddHvacDeviceRequestMessage> GetAddHvacDeviceRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetAddHvacDeviceRequestMessage);

		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddHvacDeviceRequestMessage> GetAddHvacDeviceRequestMessageArray(
			this JsonElement element,
			string propertyName) => element.GetObjectArray(propertyName, GetAddHvacDeviceRequestMessage);

		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddHvacDeviceRequestMessage> TryGetAddHvacDeviceRequestMessageArray(
			this JsonElement element,
			string propertyName) => element.TryGetObjectArray(propertyName, GetAddHvacDeviceRequestMessage);
	}
}
