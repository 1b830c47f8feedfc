/*
 * Resolves every [Inject] property of every component in the portal assembly, including those
 * declared on the library base classes the components derive from. Resolution uses a scope of the
 * test container. Failures are collected rather than thrown, so one run reports every missing
 * registration in a single message.
 */
using System.Reflection;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace Torrinix.AdminPortal.Tests;

public class ServiceRegistrationTests
{
    [Fact]
    public async Task EveryServiceAComponentInjectsResolvesFromProgramsRegistrations()
    {
        await using var provider = PortalHost.Build();
        // Scoped services must come from a scope, because the provider validates scopes.
        await using var scope = provider.CreateAsyncScope();

        // Every [Inject] of the portal's components and of the library components they derive from.
        var injections = typeof(Program).Assembly.GetTypes()
            .Where(t => typeof(IComponent).IsAssignableFrom(t))
            .SelectMany(BaseTypes)
            .Distinct()
            .SelectMany(t => t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            .Select(p => (Property: p, Inject: p.GetCustomAttribute<InjectAttribute>()))
            .Where(i => i.Inject is not null && !i.Property.PropertyType.ContainsGenericParameters)
            .ToList();
        // A lower bound on the number found, so a reflection query that stopped matching anything
        // can't let the test pass with nothing checked.
        Assert.True(injections.Count > 50, $"only {injections.Count} injections found");

        var failures = new List<string>();
        foreach (var (property, inject) in injections)
        {
            try
            {
                // Keyed injections are resolved with their key, and all others by type alone; the
                // resolved instance itself is discarded.
                _ = inject!.Key is null
                    ? scope.ServiceProvider.GetRequiredService(property.PropertyType)
                    : scope.ServiceProvider.GetRequiredKeyedService(property.PropertyType, inject.Key);
            }
            catch (Exception e)
            {
                // GetBaseException reports the innermost cause, such as the dependency that a
                // service's constructor couldn't get.
                failures.Add($"{property.DeclaringType!.Name}.{property.Name} ({property.PropertyType.Name}): {e.GetBaseException().Message}");
            }
        }

        Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
    }

    /// <summary>
    /// Walks from a component up to ComponentBase, or up to object for components that don't derive
    /// from it. Closed generic bases are yielded as their open definitions so Distinct merges them;
    /// properties whose type still has open generic parameters are then skipped, because they can't
    /// be resolved.
    /// </summary>
    private static IEnumerable<Type> BaseTypes(Type type)
    {
        for (var t = type; t is not null && t != typeof(ComponentBase); t = t.BaseType)
        {
            yield return t.IsGenericType && !t.IsGenericTypeDefinition ? t.GetGenericTypeDefinition() : t;
        }
    }
}
