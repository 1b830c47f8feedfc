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
        CamelCase,

        /// <summary>
        /// Deserialize/Serialize enum members as strings in pascalcase.
        /// </summary>
        PascalCase,

        /// <summary>
        /// Deserialize/Serialize enum members as lowercase words joined by hyphens.
        /// </summary>
        HyphenatedKebabCase,

        /// <summary>
        /// Deserialize/Serialize enum members as the values of their EnumMember attributes.
        /// </summary>
        EnumMember,

        /// <summary>
        /// Deserialize/Serialize enum members as their numbers.
        /// </summary>
        Int,

        /// <summary>
        /// Deserialize/Serialize enum members as their numbers.
        /// </summary>
        Integer = Int,

        /// <summary>
        /// Deserialize/Serialize enum members as strings in single quotes, exactly as they are in the source file.
        /// </summary>
        SingleQuoted,

        /// <summary>
        /// Deserialize/Serialize enum members as strings in single quotes, in camelcase.
        /// </summary>
        SingleQuotedCamel,

        /// <summary>
        /// Deserialize/Serialize enum members as strings in single quotes, in lowercase.
        /// </summary>
        SingleQuotedLower
    }
}
