namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Json Serializer for AssignTechnicianNotificationMessage
    /// </summary>
    public static class AssignTechnicianNotificationMessageJsonSerializer
    {
        /// <summary>
        /// Deserializes the root element into a AssignTechnicianNotificationMessage
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AssignTechnicianNotificationMessage GetAssignTechnicianNotificationMessage(this System.Text.Json.JsonElement element) =>
            new AssignTechnicianNotificationMessage(element);

        /// <summary>
        /// Deserializes a property into an AssignTechnicianNotificationMessage
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AssignTechnicianNotificationMessage? GetAssignTechnicianNotificationMessage(this System.Text.Json.JsonElement element, string? propertyName) =>
            Torrinix.Text.Json.JsonElementExtensions.GetObject(element, propertyName, static element => new AssignTechnicianNotificationMessage(element));

        /// <summary>
        /// Tries to deserialize a property into an AssignTechnicianNotificationMessage
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AssignTechnicianNotificationMessage? TryGetAssignTechnicianNotificationMessage(this System.Text.Json.JsonElement element, string? propertyName) =>
            Torrinix.Text.Json.JsonElementExtensions.TryGetObject(element, propertyName, static element => new AssignTechnicianNotificationMessage(element));

        /// <summary>
        /// Deserializes the root element into a AssignTechnicianNotificationMessage[]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AssignTechnicianNotificationMessage?> GetAssignTechnicianNotificationMessageArray(this System.Text.Json.JsonElement element) =>
            Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, static element => new AssignTechnicianNotificationMessage(element));

        /// <summary>
        /// Deserializes a property into an AssignTechnicianNotificationMessage[]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AssignTechnicianNotificationMessage?> GetAssignTechnicianNotificationMessageArray(this System.Text.Json.JsonElement element, string? propertyName) =>
            Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, propertyName, static element => new AssignTechnicianNotificationMessage(element));

        /// <summary>
        /// Tries to deserialize a property into an AssignTechnicianNotificationMessage[]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AssignTechnicianNotificationMessage?>? TryGetAssignTechnicianNotificationMessageArray(this System.Text.Json.JsonElement element, string? propertyName) =>
            Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray(element, propertyName, static element => new AssignTechnicianNotificationMessage(element));

    }
}
