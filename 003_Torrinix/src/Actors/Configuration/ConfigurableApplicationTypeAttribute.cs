/*
 * Attribute that marks an interface, at most once, with a HesApplicationType, read back through
 * Type.
 */
using System;

namespace Torrinix.Actors.Configuration;

[AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
public sealed class ConfigurableApplicationTypeAttribute : Attribute
{
	public ConfigurableApplicationTypeAttribute(HesApplicationType type)
	{
		Type = type;
	}

	public HesApplicationType Type { get; }
}
