/*
 * Attribute that marks an interface, at most once, with a ConfigurableComponentType, exposed
 * read-only through Type.
 */
using System;

namespace Torrinix.Actors.Configuration;

[AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
public sealed class ConfigurableComponentTypeAttribute : Attribute
{
	public ConfigurableComponentTypeAttribute(ConfigurableComponentType type)
	{
		Type = type;
	}

	public ConfigurableComponentType Type { get; }
}
