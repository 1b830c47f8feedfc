namespace Torrinix.CodeGeneration
{
    /// <summary>
    /// How enums are formatted when serialized/deserialized.
    /// </summary>
    public enum JsonStringEnumFormat
    {
        /// <summary>
        /// Deserialize/Serialize enum members as strings exactly as they are in the source file.
        /// </summary>
        Default,

        /// <summary>
        /// Deserialize/Serialize enum members as strings in lowercase.
        /// </summary>
        LowerCase,

        /// <summary>
        /// Deserialize/Serialize enum members as strings in camelcase.
        /// </summary>
        CamelCase
    }
}
