/*
 * Mirrors the AddHesApplicationRequest JSON extensions for RemoveHesApplicationRequest: each
 * method passes a factory that calls the internal JSON constructor to the shared lookup helpers.
 * That constructor adds nothing of its own and hands the element to the base record, so
 * AddHesApplicationRequest's constructor reads the hesApplication member.
 */
namespace Torrinix.Actors.HesApplications.Requests
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using Text.Json;

    public static class RemoveHesApplicationRequestJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesApplicationRequest GetRemoveHesApplicationRequest(this JsonElement element)
        {
            return new RemoveHesApplicationRequest(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesApplicationRequest GetRemoveHesApplicationRequest(
            this JsonElement element,
            string propertyName
        )
        {
            // Inside the lambda, element is the nested value found under propertyName and shadows
            // the outer container parameter.
            return element.GetObject(propertyName, element => new RemoveHesApplicationRequest(element));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesApplicationRequest TryGetRemoveHesApplicationRequest(
            this JsonElement element,
            string propertyName
        )
        {
            return element.TryGetObject(propertyName, element => new RemoveHesApplicationRequest(element));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesApplicationRequest> GetRemoveHesApplicationRequestArray(
            this JsonElement element
        )
        {
            // Without a property name, element itself is the array and each item becomes one
            // request.
            return element.GetObjectArray(element => new RemoveHesApplicationRequest(element));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesApplicationRequest> GetRemoveHesApplicationRequestArray(
            this JsonElement element,
            string propertyName
        )
        {
            return element.GetObjectArray(propertyName, element => new RemoveHesApplicationRequest(element));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesApplicationRequest> TryGetRemoveHesApplicationRequestArray(
            this JsonElement element,
            string propertyName
        )
        {
            return element.TryGetObjectArray(propertyName, element => new RemoveHesApplicationRequest(element));
        }
    }

    public partial record RemoveHesApplicationRequest
    {
        /// <summary>
        /// No JSON reading happens here because base(json) fills HesApplication. ToJson is
        /// inherited, so a remove request serializes with the same single hesApplication member as
        /// an add request.
        /// </summary>
        internal RemoveHesApplicationRequest(
            JsonElement json
        ) : base(json)
        {
        }
    }
}
