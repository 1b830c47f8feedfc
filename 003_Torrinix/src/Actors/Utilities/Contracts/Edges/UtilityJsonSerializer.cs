using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Utilities.Contracts.Edges;

/// <summary>
/// Use the static class to serialize and deserialize Utility.
/// </summary>
public static class UtilityJsonSerializer
{
    /// <summary>
    /// Instantiates an Utility from a json string.
    /// </summary>    
    /// <param name="element">The JsonElement to use to create the instance.</param>
    /// <returns>An instance of Utility based on the json.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Utility GetUtility(this JsonElement element)
        => new Utility(element);

    /// <summary>
    /// Instantiates an Utility from a json string. The input json string should represent a Utility.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>Returns a Utility if found. Otherwise, it returns null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Utility GetUtility(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static x => x.GetUtility());

    /// <summary>
    /// Attempts to instantiate an Utility from a json string. The input json string should represent a Utility.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>Returns a Utility if found. Otherwise, it returns null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Utility TryGetUtility(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static x => x.GetUtility());

    /// <summary>
    /// Extension method to take a json string and deserialize it into a IReadOnlyList&lt;Utility&gt;.
    /// </summary>    
    /// <param name="element">The JsonElement to use to create the instance.</param>
    /// <returns>An IReadOnlyList&lt;Utility&gt; based on the json.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Utility> GetUtilityArray(this JsonElement element)
        => element.GetObjectArray(static x => x.GetUtility());

    /// <summary>
    ///  Extension method to take a json string and deserialize it into a IReadOnlyList&lt;Utility&gt;.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>An IReadOnlyList&lt;Utility&gt; based on the json.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Utility> GetUtilityArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static x => x.GetUtility());

    /// <summary>
    ///  Extension method to take a json string and attempts to deserialize it into a IReadOnlyList&lt;Utility&gt;.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>Returns an IReadOnlyList&lt;Utility&gt; if found. Otherwise, it returns Null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Utility> TryGetUtilityArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static x => x.GetUtility());
}
