/*
 * Builds one map from each type that an extension method reads out of a JsonElement to a generated
 * converter, and offers those converters to System.Text.Json. The static constructor fills the map
 * by reflection. CanConvert answers from it, and CreateConverter instantiates the mapped
 * ElementConverter, whose static Reader was set during that scan.
 */
#nullable enable

using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Text.Json;

public class TorrinixJsonConverterFactory : JsonConverterFactory
{
	/// <summary>
	/// Key is the value type; value is the closed ElementConverter type built for it.
	/// </summary>
	private static readonly IImmutableDictionary<Type, Type> Converters;

	static TorrinixJsonConverterFactory()
	{
		Converters = GetJsonConverters();
	}

	public override bool CanConvert(Type typeToConvert)
	{
		return Converters.ContainsKey(typeToConvert);
	}

	public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
	{
		// The indexer throws KeyNotFoundException for an unregistered type, so the serializer must
		// ask CanConvert first.
		if (Converters[typeToConvert] is Type t && Activator.CreateInstance(t) is JsonConverter converter)
		{
			return converter;
		}

		throw new NotImplementedException();
	}

	private static IImmutableDictionary<Type, Type> GetJsonConverters()
	{
		var converters = ImmutableDictionary.Create<Type, Type>().ToBuilder();

		// Sealed classes that are not static have no extension methods, so they add nothing.
		var nonNestedStaticClasses = typeof(TorrinixJsonConverterFactory).Assembly.GetTypes()
			.Where(t => t.IsSealed && !t.IsGenericType && !t.IsNested);

		foreach (var file in nonNestedStaticClasses)
		{
			var extensions = file.GetMethods(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
				.Where(m => m.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), false));

			foreach (var extension in extensions)
			{
				// Extension methods always have at least one parameter, so index zero is the
				// extended type.
				// A reader such as GetRequestError(this JsonElement) registers a converter for the type it
				// returns, when that type writes itself.
				if (extension.GetParameters() is { Length: 1 } parameters && parameters[0].ParameterType == typeof(JsonElement)
					&& !extension.IsGenericMethod && typeof(Graph.IJsonSerialize).IsAssignableFrom(extension.ReturnType)
					&& !converters.ContainsKey(extension.ReturnType))
				{
					var converter = typeof(ElementConverter<>).MakeGenericType(extension.ReturnType);
					// Reader is static, so each closed ElementConverter type keeps one reader
					// shared by every instance Activator creates.
					converter.GetField(nameof(ElementConverter<Graph.IJsonSerialize>.Reader))!
						.SetValue(null, extension.CreateDelegate(typeof(Func<,>).MakeGenericType(typeof(JsonElement), extension.ReturnType)));
					// The ContainsKey test keeps the first reader found for a type, so a second
					// reader returning the same type is skipped rather than making Add throw.
					converters.Add(extension.ReturnType, converter);
				}
			}
		}

		return converters.ToImmutable();
	}

	/// <summary>
	/// Reads a value with its JsonElement reader and writes it with its own ToJson.
	/// </summary>
	private sealed class ElementConverter<T> : JsonConverter<T> where T : Graph.IJsonSerialize
	{
		public static Func<JsonElement, T>? Reader;

		public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
		{
			using var document = JsonDocument.ParseValue(ref reader);
			// Clone detaches the element because the document is disposed when Read returns.
			return Reader!(document.RootElement.Clone());
		}

		public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
		{
			// The converter writes the braces, so ToJson writes only the members inside the
			// object.
			writer.WriteStartObject();
			value.ToJson(writer);
			writer.WriteEndObject();
		}
	}
}
