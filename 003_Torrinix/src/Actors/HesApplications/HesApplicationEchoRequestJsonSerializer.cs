namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Provides extension methods to read <see cref="HesApplicationEchoRequest"/> from a
/// <see cref="System.Text.Json.JsonElement"/>.
/// </summary>
public static class HesApplicationEchoRequestJsonSerializer
{
    /// <summary>
    /// Gets the <see cref="HesApplicationEchoRequest"/> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationEchoRequest GetHesApplicationEchoRequest(this System.Text.Json.JsonElement element) {
        // The element must be the echo request object itself. Its "data" property is read by the
        // constructor.
        return new Torrinix.Actors.HesApplications.HesApplicationEchoRequest(element);
    }
    
    /// <summary>
    /// Gets the <see cref="HesApplicationEchoRequest"/> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationEchoRequest GetHesApplicationEchoRequest(this System.Text.Json.JsonElement element, System.String propertyName) {
        // The static lambda captures nothing. The child under propertyName is parsed by the same
        // constructor as the overload above.
        return Torrinix.Text.Json.JsonElementExtensions.GetObject<Torrinix.Actors.HesApplications.HesApplicationEchoRequest>(element, propertyName, static element => new Torrinix.Actors.HesApplications.HesApplicationEchoRequest(element));
    }
    
    /// <summary>
    /// Attempts to get the <see cref="HesApplicationEchoRequest"/> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationEchoRequest? TryGetHesApplicationEchoRequest(this System.Text.Json.JsonElement element, System.String propertyName) {
        // The return type allows null. Callers should check it before reading EchoMessage.
        return Torrinix.Text.Json.JsonElementExtensions.TryGetObject<Torrinix.Actors.HesApplications.HesApplicationEchoRequest>(element, propertyName, static element => new Torrinix.Actors.HesApplications.HesApplicationEchoRequest(element));
    }
    
    /// <summary>
    /// Gets the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;HesApplicationEchoRequest&gt;</see> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.HesApplicationEchoRequest> GetHesApplicationEchoRequestArray(this System.Text.Json.JsonElement element) {
        // The element itself must be a JSON array. Each entry is built by the echo request JSON
        // constructor.
        return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<Torrinix.Actors.HesApplications.HesApplicationEchoRequest>(element, static element => new Torrinix.Actors.HesApplications.HesApplicationEchoRequest(element));
    }
    
    /// <summary>
    /// Gets the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;HesApplicationEchoRequest&gt;</see> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.HesApplicationEchoRequest> GetHesApplicationEchoRequestArray(this System.Text.Json.JsonElement element, System.String propertyName) {
        // Same per-item parsing, but the array is read from the property named propertyName.
        return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<Torrinix.Actors.HesApplications.HesApplicationEchoRequest>(element, propertyName, static element => new Torrinix.Actors.HesApplications.HesApplicationEchoRequest(element));
    }
    
    /// <summary>
    /// Attempts to get the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;HesApplicationEchoRequest&gt;</see> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.HesApplicationEchoRequest>? TryGetHesApplicationEchoRequestArray(this System.Text.Json.JsonElement element, System.String propertyName) {
        // Nullable list, unlike GetHesApplicationEchoRequestArray. Callers must check for null
        // before iterating.
        return Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray<Torrinix.Actors.HesApplications.HesApplicationEchoRequest>(element, propertyName, static element => new Torrinix.Actors.HesApplications.HesApplicationEchoRequest(element));
    }
}
