using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Defines a set of extension methods to the json element type
/// to aid in serializing data of type <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see>
/// to a <code>application/json</code> format.
/// </summary>
public static class FirmwareUpdateInstallationDateRequestMessageJsonSerializer
{

	/// <summary>
	/// Gets a <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> from the given <see cref="JsonElement">JsonElement</see>
	/// using the camel case convention.
	/// </summary>
	/// <param name="element">The <see cref="JsonElement">JsonElement</see> to deserialize into a <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see></param>
    /// <returns>
    /// A <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> using the camel
    /// case convention; otherwise null if there is no <see cref="JsonElement">JsonElement</see> of that property name.
    /// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUpdateInstallationDateRequestMessage GetFirmwareUpdateInstallationDateRequestMessage(this JsonElement element) => 
new FirmwareUpdateInstallationDateRequestMessage(element);

	/// <summary>
	/// Gets a <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> for a given property name from the given <see cref="JsonElement">JsonElement</see>
	/// using the camel case convention.
	/// </summary>
	/// <param name="element">The parent <see cref="JsonElement">JsonElement</see> to deserialize into a <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see></param>
	/// <param name="propertyName">The property name to convert to a <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> using the camel case convention.</param>
    /// <returns>
    /// A <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> using the camel
    /// case convention; otherwise throws <see cref="KeyNotFoundException">KeyNotFoundException</see> if there is no <see cref="JsonElement">JsonElement</see> of that property name.
    /// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUpdateInstallationDateRequestMessage GetFirmwareUpdateInstallationDateRequestMessage(this JsonElement element, string propertyName) => 
element.GetObject(propertyName, GetFirmwareUpdateInstallationDateRequestMessage);

	/// <summary>
	/// Tries to get a <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> for a given property name from the given <see cref="JsonElement">JsonElement</see>
	/// using the camel case convention.
	/// </summary>
	/// <param name="element">The parent <see cref="JsonElement">JsonElement</see> to deserialize into a <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see></param>
	/// <param name="propertyName">The property name to convert to a <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> using the camel case convention.</param>
    /// <returns>
    /// A <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> using the camel
    /// case convention; otherwise null if there is no <see cref="JsonElement">JsonElement</see> of that property name.
    /// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUpdateInstallationDateRequestMessage? TryGetFirmwareUpdateInstallationDateRequestMessage(this JsonElement element, string propertyName) => 
element.TryGetObject(propertyName, GetFirmwareUpdateInstallationDateRequestMessage);

	/// <summary>
	/// Gets an enumerable of <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> from the given <see cref="JsonElement">JsonElement</see>
	/// using the camel case convention.
	/// </summary>
	/// <param name="element">The <see cref="JsonElement">JsonElement</see> which uses the camel case convention to get the
	/// <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;</see>
	/// from.
	/// </param>
    /// <returns>A <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;</see> if the <see cref="JsonElement">JsonElement</see> is
    /// type <see cref="JsonValueKind.Array">JsonValueKind.Array</see>; otherwise, it returns an array of one element.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareUpdateInstallationDateRequestMessage> GetFirmwareUpdateInstallationDateRequestMessageArray(this JsonElement element) => 
(IReadOnlyList<FirmwareUpdateInstallationDateRequestMessage>)element.GetObjectArray(GetFirmwareUpdateInstallationDateRequestMessage);

	/// <summary>
	/// Gets an enumerable of <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> for a property name
	/// from the given <see cref="JsonElement">JsonElement</see> using the camel case convention.
	/// </summary>
	/// <param name="element">The parent <see cref="JsonElement">JsonElement</see> which uses the camel case convention to get the
	/// <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;</see>
	/// from.
	/// </param>
	/// <param name="propertyName">The property name whose value is an array of <see cref="JsonElement">JsonElement</see>s.</param>
    /// <returns>A <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;</see> if the name maps to a <see cref="JsonElement">JsonElement</see>
    /// that is type <see cref="JsonValueKind.Array">JsonValueKind.Array</see> otherwise; an array of one element.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareUpdateInstallationDateRequestMessage> GetFirmwareUpdateInstallationDateRequestMessageArray(this JsonElement element, string propertyName) => 
(IReadOnlyList<FirmwareUpdateInstallationDateRequestMessage>)element.GetObjectArray(propertyName, GetFirmwareUpdateInstallationDateRequestMessage);

	/// <summary>
	/// Gets an enumerable of <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> for a property name
	/// from the given <see cref="JsonElement">JsonElement</see> using the camel case convention.
	/// </summary>
	/// <param name="element">The parent <see cref="JsonElement">JsonElement</see> which uses the camel case convention to get the
	/// <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;</see>
	/// from.
	/// </param>
	/// <param name="propertyName">The property name whose value is an array of <see cref="JsonElement">JsonElement</see>s.</param>
    /// <returns>A <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateRequestMessage&gt;</see> if the name maps to a <see cref="JsonElement">JsonElement</see>
    /// that is type <see cref="JsonValueKind.Array">JsonValueKind.Array</see> otherwise; an array of one element.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareUpdateInstallationDateRequestMessage>? TryGetFirmwareUpdateInstallationDateRequestMessageArray(this JsonElement element, string propertyName) => 
(IReadOnlyList<FirmwareUpdateInstallationDateRequestMessage>)element.TryGetObjectArray(propertyName, GetFirmwareUpdateInstallationDateRequestMessage);

}
