/*
 * Attribute that gives a field or property, at most once, a configuration name exposed through
 * Name.
 */
using System;

namespace Torrinix.Actors.Configuration;

[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
public sealed class ConfigurablePropertyAttribute : Attribute
{
	public ConfigurablePropertyAttribute(string name)
	{
		Name = name;
	}
				
	public string Name { get; }
}
