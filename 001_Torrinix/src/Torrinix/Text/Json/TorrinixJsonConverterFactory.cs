#nullable enable

using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Text.Json;

/// <summary>
/// Converter factory for the program's own types; it only answers for types present in the static
/// lookup, so serialization of any other type is left to the other converters in the options.
/// </summary>
public class TorrinixJsonConverterFactory : JsonConverterFactory
{
	private static readonly IImmutableDictionary<Type, Type> Converters;

	static TorrinixJsonConverterFactory()
	{
		// Built once per process; the lookup is immutable, so concurrent serializer calls can read
		// it without locking.
		Converters = GetJsonConverters();
	}

	public override bool CanConvert(Type typeToConvert)
	{
		return Converters.ContainsKey(typeToConvert);
	}

	public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
	{
		// Each registered converter type needs a public parameterless constructor, and a new
		// instance is created on every call.
		if (Converters[typeToConvert] is Type t && Activator.CreateInstance(t) is JsonConverter converter)
		{
			return converter;
		}

		throw new NotImplementedException();
	}

	private static IImmutableDictionary<Type, Type> GetJsonConverters()
	{
		var converters = ImmutableDictionary.Create<Type, Type>().ToBuilder();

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
				if (extension.GetParameters()[0].ParameterType == typeof(JsonElement))
				{

				}
			}
		}

		return converters.ToImmutable();
	}
}
