namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Json Serializer for AddUtilityContractRequest
    /// </summary>
    public static class AddUtilityContractRequestJsonSerializer
    {
        /// <summary>
        /// Deserializes the root element into a AddUtilityContractRequest
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddUtilityContractRequest GetAddUtilityContractRequest(this System.Text.Json.JsonElement element) =>
            new AddUtilityContractRequest(element);

        /// <summary>
        /// Deserializes a property into an AddUtilityContractRequest
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddUtilityContractRequest? GetAddUtilityContractRequest(this System.Text.Json.JsonElement element, string? propertyName) =>
            Torrinix.Text.Json.JsonElementExtensions.GetObject(element, propertyName, static element => new AddUtilityContractRequest(element));

        /// <summary>
        /// Tries to deserialize a property into an AddUtilityContractRequest
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddUtilityContractRequest? TryGetAddUtilityContractRequest(this System.Text.Json.JsonElement element, string? propertyName) =>
            Torrinix.Text.Json.JsonElementExtensions.TryGetObject(element, propertyName, static element => new AddUtilityContractRequest(element));

        /// <summary>
        /// Deserializes the root element into a AddUtilityContractRequest[]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddUtilityContractRequest?> GetAddUtilityContractRequestArray(this System.Text.Json.JsonElement element) =>
            Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, static element => new AddUtilityContractRequest(element));

        /// <summary>
        /// Deserializes a property into an AddUtilityContractRequest[]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddUtilityContractRequest?> GetAddUtilityContractRequestArray(this System.Text.Json.JsonElement element, string? propertyName) =>
            Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, propertyName, static element => new AddUtilityContractRequest(element));

        /// <summary>
        /// Tries to deserialize a property into an AddUtilityContractRequest[]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddUtilityContractRequest?>? TryGetAddUtilityContractRequestArray(this System.Text.Json.JsonElement element, string? propertyName) =>
            Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray(element, propertyName, static element => new AddUtilityContractRequest(element));

    }
}
