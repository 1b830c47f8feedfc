/*
 * Checks three consumers of filters. A built Filter compiles to a predicate and round-trips
 * through JSON. QueryTranslator turns predicates into document-store SQL text.
 * AsyncExpressionGraph pushes values through added filters to subscribers. The nested Device,
 * Charger and FastCharger hierarchy lets the graph tests use conditions that apply only to a
 * subtype. Each graph test awaits every push before asserting on the list its subscriber filled.
 */
using System.Text.Json;
using Torrinix.Filters;
using Torrinix.Filters.Expressions;
using Torrinix.Graph.Queries;
using Torrinix.Text.Json;
using Xunit;

namespace Torrinix.Tests;

public class FilterAndQueryTests
{
    public sealed class Reading
    {
        public int Power { get; init; }
        public string Name { get; init; } = "";
    }

    public class Device
    {
        public int Power { get; init; }
        public string Name { get; init; } = "";
        public DateTimeOffset At { get; init; }
    }

    public class Charger : Device
    {
        public int Phases { get; init; }
    }

    public sealed class FastCharger : Charger
    {
    }

    [Fact]
    public void Built_filter_matches_and_survives_serialization()
    {
        // Power 11 with Name pv is the only reading that passes both conditions: 11 with ess fails
        // the name, and 10 with pv fails because the bound is strictly greater than 10.
        var filter = Filter.DefaultBuilder<Reading>().When(r => r.Power > 10).AndAlso(r => r.Name == "pv").Build();

        using var document = ((Stream)filter.ToStream()).ToJson();
        // The filter read back from JSON must judge the same three readings exactly as the built
        // one does.
        var back = document.RootElement.GetFilter();

        foreach (var match in new[] { filter.ToExpression<Reading>().Compile(), back.ToExpression<Reading>().Compile() })
        {
            Assert.True(match(new Reading { Power = 11, Name = "pv" }));
            Assert.False(match(new Reading { Power = 11, Name = "ess" }));
            Assert.False(match(new Reading { Power = 10, Name = "pv" }));
        }
    }

    [Fact]
    public void Predicates_become_document_store_sql()
    {
        var id = Guid.NewGuid();
        // Only fragments are checked: the member as c.power, the >= operator, IS_DEFINED for the
        // null test, and AND joining the two.
        var sql = QueryTranslator.Translate<Reading>(r => r.Power >= 5 && r.Name != null);

        Assert.Contains("c.power", sql);
        Assert.Contains(">=", sql);
        Assert.Contains("IS_DEFINED(", sql);
        Assert.Contains("AND", sql);
    }

    [Fact]
    public async Task Graph_decides_a_type_check_whose_first_condition_is_false()
    {
        await using var graph = new AsyncExpressionGraph<Device>();
        var seen = new List<Device>();
        // The outer condition applies to every Device; AndAlsoIs<Charger> opens a branch for
        // chargers, and each Attach closes one level back to its parent before Build.
        var filter = Filter.DefaultBuilder<Device>().When(d => d.Power > 0)
            .AndAlsoIs<Charger>().When(c => c.Phases == 3)
            .AndAlso().When(c => c.Power > 10).AndAlso(c => c.Name == "pv").Attach()
            .Attach().Build();
        await using var subscription = await graph.AddFilter(filter).SubscribeAsync(d => { seen.Add(d); return Task.CompletedTask; });

        var match = new Charger { Power = 11, Name = "pv", Phases = 3 };
        // The first charger fails Phases 3 and the second fails Power above 10, so only the third
        // passes; WaitAsync fails the test after ten seconds instead of letting a stuck graph hang
        // it.
        foreach (var charger in new[] { new Charger { Power = 11, Name = "pv", Phases = 1 }, new Charger { Power = 5, Name = "pv", Phases = 3 }, match })
            await graph.OnNextAsync(charger).WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal([match], seen);
    }

    [Fact]
    public async Task Graph_filters_a_type_two_levels_below_its_own()
    {
        await using var graph = new AsyncExpressionGraph<Device>();
        var seen = new List<FastCharger>();
        // The filter is added for FastCharger, two levels below the graph's Device type; a plain
        // Charger with three phases must not pass.
        await using var subscription = await graph.AddFilter<FastCharger>(Filter.DefaultBuilder<FastCharger>().When(c => c.Phases == 3).Build())
            .SubscribeAsync(c => { seen.Add(c); return Task.CompletedTask; });

        var match = new FastCharger { Phases = 3 };
        foreach (var device in new Device[] { match, new FastCharger { Phases = 1 }, new Charger { Phases = 3 } })
            await graph.OnNextAsync(device);

        Assert.Equal([match], seen);
    }

    [Fact]
    public async Task Graph_reports_a_value_only_when_every_AndAlso_condition_holds()
    {
        await using var graph = new AsyncExpressionGraph<Reading>();
        var seen = new List<Reading>();
        await using var subscription = await graph.AddFilter(Filter.DefaultBuilder<Reading>().When(r => r.Power > 10).AndAlso(r => r.Name == "pv").Build())
            .SubscribeAsync(r => { seen.Add(r); return Task.CompletedTask; });

        var both = new Reading { Power = 11, Name = "pv" };
        foreach (var reading in new[] { both, new Reading { Power = 11, Name = "ess" }, new Reading { Power = 10, Name = "pv" } })
            await graph.OnNextAsync(reading);

        Assert.Equal([both], seen);
    }

    [Fact]
    public async Task Graph_takes_the_same_value_again_after_its_type_check_was_skipped()
    {
        await using var graph = new AsyncExpressionGraph<Device>();
        var seen = new List<Device>();
        var filter = Filter.DefaultBuilder<Device>().When(d => d.Power > 0).AndAlso(d => d.Name == "pv")
            .AndAlsoIs<Charger>().When(c => c.Phases == 3).Attach().Build();
        await using var subscription = await graph.AddFilter(filter).SubscribeAsync(d => { seen.Add(d); return Task.CompletedTask; });

        var charger = new Charger { Power = 11, Name = "ess", Phases = 3 };
        // The same charger is sent twice; its name fails before the Charger check, and the second
        // send must again be judged and rejected.
        await graph.OnNextAsync(charger);
        await graph.OnNextAsync(charger);

        Assert.Empty(seen);
    }

    [Fact]
    public void String_Equals_on_a_member_becomes_StringEquals()
    {
        var sql = QueryTranslator.Translate<Reading>(r => r.Name.Equals("pv"));

        // Equals on the member becomes StringEquals with false as its third argument, and the
        // output keeps its leading space.
        Assert.Equal(" StringEquals (c.name, \"pv\", false)", sql);
    }

    [Fact]
    public void Dates_with_an_offset_are_compared_in_utc()
    {
        var since = new DateTimeOffset(2024, 1, 1, 2, 0, 0, TimeSpan.FromHours(2));
        var sql = QueryTranslator.Translate<Device>(d => d.At >= since);

        // 02:00 at +02:00 is midnight UTC, so the literal shows 00:00:00.
        Assert.Contains("'2024-01-01T00:00:00'", sql);
    }
}
