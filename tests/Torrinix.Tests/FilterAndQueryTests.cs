using System.Text.Json;
using Torrinix.Filters;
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

    [Fact]
    public void Built_filter_matches_and_survives_serialization()
    {
        var filter = Filter.DefaultBuilder<Reading>().When(r => r.Power > 10).AndAlso(r => r.Name == "pv").Build();

        using var document = ((Stream)filter.ToStream()).ToJson();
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
        var sql = QueryTranslator.Translate<Reading>(r => r.Power >= 5 && r.Name != null);

        Assert.Contains("c.power", sql);
        Assert.Contains(">=", sql);
        Assert.Contains("IS_DEFINED(", sql);
        Assert.Contains("AND", sql);
    }
}
