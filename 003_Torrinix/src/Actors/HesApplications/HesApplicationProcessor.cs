/*
 * Defines two attributes that tag an interface with one request-type or one response-type value,
 * which is read back through the read-only Type property.
 */
using Torrinix.Messaging;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;

namespace Torrinix.Actors.HesApplications
{
    /// <summary>
    /// Only interfaces can carry this attribute, and each at most once, so an interface declares a
    /// single request type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
    public sealed class ApplicationRequestTypeAttribute : Attribute
    {
        public ApplicationRequestTypeAttribute(HesApplicationRequestType type)
        {
            Type = type;
        }

        public HesApplicationRequestType Type { get; }
    }

    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
    public sealed class ApplicationResponseTypeAttribute : Attribute
    {
        public ApplicationResponseTypeAttribute(HesApplicationResponseType type)
        {
            Type = type;
        }

        public HesApplicationResponseType Type { get; }
    }
}
