using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Utilities.Contracts;

/// <summary>
/// Use the static class to serialize and deserialize UtilityContract.
/// </summary>
public static class UtilityContractJsonSerializer
{
    /// <summary>
    /// Instantiates an UtilityContract from a json string.
    /// </summary>    
    /// <param name="element">The JsonElement to use to create the instance.</param>
    /// <returns>An instance of UtilityContract based on the json.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContract GetUtilityContract(this JsonElement element)
        => new UtilityContract(element);

    /// <summary>
    /// Instantiates an UtilityContract from a json string. The input json string should represent a UtilityContract.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>Returns a UtilityContract if found. Otherwise, it returns null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContract GetUtilityContract(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static x => x.GetUtilityContract());

    /// <summary>
    /// Attempts to instantiate an UtilityContract from a json string. The input json string should represent a UtilityContract.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>Returns a UtilityContract if found. Otherwise, it returns null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContract TryGetUtilityContract(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static x => x.GetUtilityContract());

    /// <summary>
    /// Extension method to take a json string and deserialize it into a IReadOnlyList&lt;UtilityContract&gt;.
    /// </summary>    
    /// <param name="element">The JsonElement to use to create the instance.</param>
    /// <returns>An IReadOnlyList&lt;UtilityContract&gt; based on the json.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityContract> GetUtilityContractArray(this JsonElement element)
        => element.GetObjectArray(static x => x.GetUtilityContract());

    /// <summary>
    ///  Extension method to take a json string and deserialize it into a IReadOnlyList&lt;UtilityContract&gt;.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>An IReadOnlyList&lt;UtilityContract&gt; based on the json.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityContract> GetUtilityContractArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static x => x.GetUtilityContract());

    /// <summary>
    ///  Extension method to take a json string and attempts to deserialize it into a IReadOnlyList&lt;UtilityContract&gt;.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>Returns an IReadOnlyList&lt;UtilityContract&gt; if found. Otherwise, it returns Null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityContract> TryGetUtilityContractArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static x => x.GetUtilityContract());

    /// <summary>
    ///  Creates a UtilityContractController
    /// </summary>    
    /// <param name="element" />
    /// <returns>A UtilityContractController</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static UtilityContractController GetUtilityContractController(this JsonElement element)
    {
        // The controller is built straight from the element with no property lookup, so the caller
        // must pass the object that holds the controller's own fields. It stays internal, so only
        // this assembly can create a controller from JSON.
        return new(element);
    }
}
