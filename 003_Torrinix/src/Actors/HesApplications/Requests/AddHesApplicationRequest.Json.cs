/*
 * Maps JSON to AddHesApplicationRequest and back. The JsonElement extensions cover one object, a
 * named member and arrays, in Get and Try forms. Each one supplies only a factory that calls the
 * internal JSON constructor and leaves the lookup to shared helpers. The constructor reads
 * hesApplication and ToJson writes that same name, so a round trip keeps the property.
 */
namespace Torrinix.Actors.HesApplications.Requests
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using Text.Json;

    public static class AddHesApplicationRequestJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationRequest GetAddHesApplicationRequest(this JsonElement element)
        {
            // Treats element itself as the request object, so no member lookup happens here.
            return new AddHesApplicationRequest(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationRequest GetAddHesApplicationRequest(
            this JsonElement element,
            string propertyName
        )
        {
            // The lambda's own element parameter shadows the outer one: it is the nested value the
            // helper found under propertyName, not the container.
            return element.GetObject(propertyName, element => new AddHesApplicationRequest(element));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationRequest TryGetAddHesApplicationRequest(
            this JsonElement element,
            string propertyName
        )
        {
            return element.TryGetObject(propertyName, element => new AddHesApplicationRequest(element));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationRequest> GetAddHesApplicationRequestArray(
            this JsonElement element
        )
        {
            // No property name is passed, so the helper works on element itself as the array and
            // applies the factory to each item.
            return element.GetObjectArray(element => new AddHesApplicationRequest(element));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationRequest> GetAddHesApplicationRequestArray(
            this JsonElement element,
            string propertyName
        )
        {
            return element.GetObjectArray(propertyName, element => new AddHesApplicationRequest(element));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationRequest> TryGetAddHesApplicationRequestArray(
            this JsonElement element,
            string propertyName
        )
        {
            return element.TryGetObjectArray(propertyName, element => new AddHesApplicationRequest(element));
        }
    }

    public partial record AddHesApplicationRequest
    {
        internal AddHesApplicationRequest(
            JsonElement json
        )
        {
            {
                HesApplication = json.GetHesApplication("hesApplication");
            }
        }

        public virtual void ToJson(Utf8JsonWriter writer)
        {
            // Writes only the named member and no enclosing braces, so the caller must already
            // have a JSON object open; derived records inherit this unchanged.
            writer.WriteObject(
                "hesApplication",
                HesApplication
            );
        }
    }
}
