#nullable enable
using System.Collections.Frozen;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Supporting JSON deserialization methods for <see cref="AddDeviceCertificateRequestMessage"/>.
/// </summary>
public static class AddDeviceCertificateRequestMessageJsonSerializer
{
    /// <summary>
    /// Deserializes an instance of <see cref="AddDeviceCertificateRequestMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">
    /// The <see cref="JsonElement"/> to deserialize.
    /// </param>
    /// <returns>
    /// The deserialized instance of <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessage(
        this JsonElement element) =>
        new(element);
    
    /// <summary>
    /// Deserializes an instance of <see cref="AddDeviceCertificateRequestMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">
    /// The <see cref="JsonElement"/> to deserialize.
    /// </param>
    /// <param name="propertyName">
    /// The name of the JSON property containing the value.
    /// </param>
    /// <returns>
    /// The deserialized instance of <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage GetAddDeviceCertificateRequestMessage(
        this JsonElement element,
        string propertyName) =>
        element.GetObject(propertyName, static element => GetAddDeviceCertificateRequestMessage(element));
    
    /// <summary>
    /// Deserializes an instance of <see cref="AddDeviceCertificateRequestMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">
    /// The <see cref="JsonElement"/> to deserialize.
    /// </param>
    /// <param name="propertyName">
    /// The name of the JSON property containing the value.
    /// </param>
    /// <returns>
    /// The deserialized instance of <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequestMessage? TryGetAddDeviceCertificateRequestMessage(
        this JsonElement element,
        string propertyName) =>
        element.TryGetObject(propertyName, static element => GetAddDeviceCertificateRequestMessage(element));
    
    /// <summary>
    /// Deserializes an array of <see cref="AddDeviceCertificateRequestMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">
    /// The <see cref="JsonElement"/> to deserialize.
    /// </param>
    /// <returns>
    /// The deserialized array of <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateRequestMessage> GetAddDeviceCertificateRequestMessageArray(
        this JsonElement element) =>
        element.GetObjectArray(static element => element.GetAddDeviceCertificateRequestMessage());
    
    /// <summary>
    /// Deserializes an array of <see cref="AddDeviceCertificateRequestMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">
    /// The <see cref="JsonElement"/> to deserialize.
    /// </param>
    /// <param name="propertyName">
    /// The name of the JSON property containing the value.
    /// </param>
    /// <returns>
    /// The deserialized array of <see cref="AddDeviceCertificateRequestMessage"/>.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateRequestMessage> GetAddDeviceCertificateRequestMessageArray(
        this JsonElement element,
        string propertyName) =>
        element.GetObjectArray(propertyName, static element => element.GetAddDeviceCertificateRequestMessage());
    
    /// <summary>
    /// Deserializes an array of <see cref="AddDeviceCertificateRequestMessage"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">
    /// The <see cref="JsonElement"/> to deserialize.
    /// </param>
    /// <param name="propertyName">
    /// The name of the JSON property containing the value.
    /// </param>
    /// <returns>
    /// The deserialized array of <see cref="AddDeviceCertificateRequestMessage"/>, or <see langword="null"/> if the property does not exist.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateRequestMessage>? TryGetAddDeviceCertificateRequestMessageArray(
        this JsonElement element,
        string propertyName) =>
        element.TryGetObjectArray(propertyName, static element => element.GetAddDeviceCertificateRequestMessage());
}
