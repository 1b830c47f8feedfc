/*
 * Checks the portal's list filters on small in-memory arrays. Each test builds a few models, runs
 * a filter's Filter method over them and compares the resulting order of names, serial numbers or
 * ids. The tests pin down which sort wins when several sort flags are set, what the default order
 * is when none is, and when a name search applies at all.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;

namespace Torrinix.AdminPortal.Tests;

public class FilterTests
{
    [Fact]
    public void GroupsMatchANameOfThreeLettersIgnoringAccentsNewestFirst()
    {
        // Three groups a month apart, so newest first reads south, Montreal, north.
        var groups = new[]
        {
            new Group { Name = "Québec north", CreationDate = new DateTime(2024, 1, 1) },
            new Group { Name = "Montreal", CreationDate = new DateTime(2024, 2, 1) },
            new Group { Name = "QUEBEC south", CreationDate = new DateTime(2024, 3, 1) },
        };

        // A four-letter search matches both spellings of Quebec regardless of case and accent,
        // Montreal drops out, and the matches stay newest first: March before January.
        Assert.Equal(new[] { "QUEBEC south", "Québec north" }, new GroupFilter { Name = "queb" }.Filter(groups).Select(g => g.Name));
        // Two letters are fewer than three, so no name filter applies and all three come back by
        // date, newest first, though Montreal contains no "qu".
        Assert.Equal(new[] { "QUEBEC south", "Montreal", "Québec north" }, new GroupFilter { Name = "qu" }.Filter(groups).Select(g => g.Name));
    }

    [Fact]
    public void SupportCompaniesSortedByNameIgnoreTheDateOrder()
    {
        var companies = new[]
        {
            new SupportCompany { Name = "Beta", CreationDate = new DateTime(2024, 1, 1) },
            new SupportCompany { Name = "Alpha", CreationDate = new DateTime(2024, 2, 1) },
            new SupportCompany { Name = "Gamma", CreationDate = new DateTime(2024, 3, 1) },
        };

        // With IsNameAsc set the names sort A to Z whatever their dates.
        Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, new SupportFilter { IsNameAsc = true }.Filter(companies).Select(c => c.Name));
        // With no flag set the default is newest first: Gamma (March), Alpha (February), Beta
        // (January).
        Assert.Equal(new[] { "Gamma", "Alpha", "Beta" }, new SupportFilter().Filter(companies).Select(c => c.Name));
    }

    [Fact]
    public void UsersSortByOneColumnNameBeforeEmail()
    {
        var users = new[]
        {
            new User { DisplayName = "Bob", Email = "a@x.org" },
            new User { DisplayName = "Ann", Email = "c@x.org" },
            new User { DisplayName = "Cid", Email = "b@x.org" },
        };

        // Name descending wins over email ascending when both are set: Cid, Bob, Ann, not the
        // email order Bob, Cid, Ann.
        Assert.Equal(new[] { "Cid", "Bob", "Ann" }, new UserTableFilter { IsNameAsc = false, IsEmailAsc = true }.Filter(users).Select(u => u.DisplayName));
        // With only the email flag, the emails a, b, c give Bob, Cid, Ann.
        Assert.Equal(new[] { "Bob", "Cid", "Ann" }, new UserTableFilter { IsEmailAsc = true }.Filter(users).Select(u => u.DisplayName));
    }

    [Fact]
    public void DevicesSortBySerialNumberBeforeAddress()
    {
        var devices = new[]
        {
            new Models.Device { SerialNumber = "S2", Location = "A street" },
            new Models.Device { SerialNumber = "S1", Location = "C street" },
            new Models.Device { SerialNumber = "S3", Location = "B street" },
        };

        // Serial number ascending wins over address; address descending alone would have given S1,
        // S3, S2.
        Assert.Equal(new[] { "S1", "S2", "S3" }, new DevicesTableFilter { IsSerialNumberAsc = true, IsAddressAsc = false }.Filter(devices).Select(d => d.SerialNumber));
        // Address alone sorts A, B, C street, which belong to S2, S3, S1.
        Assert.Equal(new[] { "S2", "S3", "S1" }, new DevicesTableFilter { IsAddressAsc = true }.Filter(devices).Select(d => d.SerialNumber));
    }

    [Fact]
    public void ControlsRunInStartOrderThenByPriority()
    {
        var start = new DateTime(2024, 1, 1, 8, 0, 0);
        var controls = new[]
        {
            new Control { Id = "late", StartDateUtcUi = start.AddHours(2), Priority = 1 },
            new Control { Id = "low", StartDateUtcUi = start, Priority = 5 },
            new Control { Id = "high", StartDateUtcUi = start, Priority = 1 },
        };

        // By default the two 8:00 controls come before the 10:00 one, and between them the larger
        // Priority value comes first: low (5) before high (1).
        Assert.Equal(new[] { "low", "high", "late" }, new ControlFilter().Filter(controls).Select(c => c.Id));
        // IsPriorityAscOrder flips only the tie, putting high (1) before low (5); late stays last
        // because it starts two hours later.
        Assert.Equal(new[] { "high", "low", "late" }, new ControlFilter { IsPriorityAscOrder = true }.Filter(controls).Select(c => c.Id));
    }
}
