using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Defines a set of extension methods to the json element type
/// to aid in serializing data of type <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see>
/// to a <code>application/json</code> format.
/// </summary>
public static class FirmwareUpdateInstallationDateNotificationMessageJsonSerializer
{
    #region Camel Casing Serialization Methods

	/// <summary>
	/// Gets a <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> from the given <see cref="JsonElement">JsonElement</see>
	/// using the camel case convention.
	/// </summary>
	/// <param name="element">The <see cref="JsonElement">JsonElement</see> to deserialize into a <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see></param>
    /// <returns>
    /// A <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> using the camel
    /// case convention; otherwise null if there is no <see cref="JsonElement">JsonElement</see> of that property name.
    /// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUpdateInstallationDateNotificationMessage GetFirmwareUpdateInstallationDateNotificationMessage(this JsonElement element) => 
new FirmwareUpdateInstallationDateNotificationMessage(element);

	/// <summary>
	/// Gets a <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> for a given property name from the given <see cref="JsonElement">JsonElement</see>
	/// using the camel case convention.
	/// </summary>
	/// <param name="element">The parent <see cref="JsonElement">JsonElement</see> to deserialize into a <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see></param>
	/// <param name="propertyName">The property name to convert to a <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> using the camel case convention.</param>
    /// <returns>
    /// A <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> using the camel
    /// case convention; otherwise throws <see cref="KeyNotFoundException">KeyNotFoundException</see> if there is no <see cref="JsonElement">JsonElement</see> of that property name.
    /// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUpdateInstallationDateNotificationMessage GetFirmwareUpdateInstallationDateNotificationMessage(this JsonElement element, string propertyName) => 
element.GetObject(propertyName, GetFirmwareUpdateInstallationDateNotificationMessage);

	/// <summary>
	/// Tries to get a <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> for a given property name from the given <see cref="JsonElement">JsonElement</see>
	/// using the camel case convention.
	/// </summary>
	/// <param name="element">The parent <see cref="JsonElement">JsonElement</see> to deserialize into a <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see></param>
	/// <param name="propertyName">The property name to convert to a <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> using the camel case convention.</param>
    /// <returns>
    /// A <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> using the camel
    /// case convention; otherwise null if there is no <see cref="JsonElement">JsonElement</see> of that property name.
    /// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareUpdateInstallationDateNotificationMessage? TryGetFirmwareUpdateInstallationDateNotificationMessage(this JsonElement element, string propertyName) => 
element.TryGetObject(propertyName, GetFirmwareUpdateInstallationDateNotificationMessage);

	/// <summary>
	/// Gets an enumerable of <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> from the given <see cref="JsonElement">JsonElement</see>
	/// using the camel case convention.
	/// </summary>
	/// <param name="element">The <see cref="JsonElement">JsonElement</see> which uses the camel case convention to get the
	/// <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;</see>
	/// from.
	/// </param>
    /// <returns>A <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;</see> if the <see cref="JsonElement">JsonElement</see> is
    /// type <see cref="JsonValueKind.Array">JsonValueKind.Array</see>; otherwise, it returns an array of one element.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareUpdateInstallationDateNotificationMessage> GetFirmwareUpdateInstallationDateNotificationMessageArray(this JsonElement element) => 
(IReadOnlyList<FirmwareUpdateInstallationDateNotificationMessage>)element.GetObjectArray(GetFirmwareUpdateInstallationDateNotificationMessage);

	/// <summary>
	/// Gets an enumerable of <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> for a property name
	/// from the given <see cref="JsonElement">JsonElement</see> using the camel case convention.
	/// </summary>
	/// <param name="element">The parent <see cref="JsonElement">JsonElement</see> which uses the camel case convention to get the
	/// <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;</see>
	/// from.
	/// </param>
	/// <param name="propertyName">The property name whose value is an array of <see cref="JsonElement">JsonElement</see>s.</param>
    /// <returns>A <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;</see> if the name maps to a <see cref="JsonElement">JsonElement</see>
    /// that is type <see cref="JsonValueKind.Array">JsonValueKind.Array</see> otherwise; an array of one element.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareUpdateInstallationDateNotificationMessage> GetFirmwareUpdateInstallationDateNotificationMessageArray(this JsonElement element, string propertyName) => 
(IReadOnlyList<FirmwareUpdateInstallationDateNotificationMessage>)element.GetObjectArray(propertyName, GetFirmwareUpdateInstallationDateNotificationMessage);

	/// <summary>
	/// Gets an enumerable of <see cref="FirmwareUpdateInstallationDateNotificationMessage">FirmwareUpdateInstallationDateNotificationMessage</see> for a property name
	/// from the given <see cref="JsonElement">JsonElement</see> using the camel case convention.
	/// </summary>
	/// <param name="element">The parent <see cref="JsonElement">JsonElement</see> which uses the camel case convention to get the
	/// <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;</see>
	/// from.
	/// </param>
	/// <param name="propertyName">The property name whose value is an array of <see cref="JsonElement">JsonElement</see>s.</param>
    /// <returns>A <see cref="T:IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;">IReadOnlyList&lt;FirmwareUpdateInstallationDateNotificationMessage&gt;</see> if the name maps to a <see cref="JsonElement">JsonElement</see>
    /// that is type <see cref="JsonValueKind.Array">JsonValueKind.Array</see> otherwise; an array of one element.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareUpdateInstallationDateNotificationMessage>? TryGetFirmwareUpdateInstallationDateNotificationMessageArray(this JsonElement element, string propertyName) => 
(IReadOnlyList<FirmwareUpdateInstallationDateNotificationMessage>)element.TryGetObjectArray(propertyName, GetFirmwareUpdateInstallationDateNotificationMessage);

    #endregion
}
