using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Utilities.Contracts;

/// <summary>
/// Use the static class to serialize and deserialize UtilityContractDefinition.
/// </summary>
public static class UtilityContractDefinitionJsonSerializer
{
    /// <summary>
    /// Instantiates an UtilityContractDefinition from a json string.
    /// </summary>    
    /// <param name="element">The JsonElement to use to create the instance.</param>
    /// <returns>An instance of UtilityContractDefinition based on the json.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContractDefinition GetUtilityContractDefinition(this JsonElement element)
        => new UtilityContractDefinition(element);

    /// <summary>
    /// Instantiates an UtilityContractDefinition from a json string. The input json string should represent a UtilityContractDefinition.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>Returns a UtilityContractDefinition if found. Otherwise, it returns null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContractDefinition GetUtilityContractDefinition(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static x => x.GetUtilityContractDefinition());

    /// <summary>
    /// Attempts to instantiate an UtilityContractDefinition from a json string. The input json string should represent a UtilityContractDefinition.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>Returns a UtilityContractDefinition if found. Otherwise, it returns null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContractDefinition TryGetUtilityContractDefinition(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static x => x.GetUtilityContractDefinition());

    /// <summary>
    /// Extension method to take a json string and deserialize it into a IReadOnlyList&lt;UtilityContractDefinition&gt;.
    /// </summary>    
    /// <param name="element">The JsonElement to use to create the instance.</param>
    /// <returns>An IReadOnlyList&lt;UtilityContractDefinition&gt; based on the json.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityContractDefinition> GetUtilityContractDefinitionArray(this JsonElement element)
        => element.GetObjectArray(static x => x.GetUtilityContractDefinition());

    /// <summary>
    ///  Extension method to take a json string and deserialize it into a IReadOnlyList&lt;UtilityContractDefinition&gt;.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>An IReadOnlyList&lt;UtilityContractDefinition&gt; based on the json.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityContractDefinition> GetUtilityContractDefinitionArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static x => x.GetUtilityContractDefinition());

    /// <summary>
    ///  Extension method to take a json string and attempts to deserialize it into a IReadOnlyList&lt;UtilityContractDefinition&gt;.
    /// </summary>    
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns>Returns an IReadOnlyList&lt;UtilityContractDefinition&gt; if found. Otherwise, it returns Null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityContractDefinition> TryGetUtilityContractDefinitionArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static x => x.GetUtilityContractDefinition());
}
