/*
 * Converts an OpenEI rate item into the domain tariff. Fixed and minimum charges become optional
 * Charge objects, and the month-by-hour weekday and weekend period tables are turned into seasons.
 * BuildMonthBlocks groups months that have identical hourly rows into month ranges.
 * BuildSeasonality pairs weekday and weekend seasons that share the same month ranges, and
 * BuildTariffsPerHours turns each hourly row into hour ranges per period, each with that period's
 * rate tiers. ToTariff then serializes the result together with the raw OpenEI tables and builds
 * the tariff with names cleaned for use as table keys.
 */
using Torrinix.Actors.Tariffs;
using Torrinix.Common.Services.Tariff.Models;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Torrinix.Common.Services.Tariff.Openei
{
    public static class OpenEIHelper
    {
        /// <summary>
        /// Shared camelCase options that drop null properties; used only for the rate structure and
        /// the built tariff root, while schedules and revisions are serialized with default
        /// options.
        /// </summary>
        private static readonly JsonSerializerOptions JsonSerializerOptions = new()
        {
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,

        };

        /// <summary>
        /// Returns null when the item has no additional-meter charge, so the property is left out
        /// of tariff JSON written with the shared options.
        /// </summary>
        public static Charge? BuildFixedChargeAdditionalMeter(double? fixedChargeaaddl, string fixedChargeUnits)
        {
            if (fixedChargeaaddl.HasValue)
            {
                return new Charge
                {
                    Value = fixedChargeaaddl.Value,
                    Unit = fixedChargeUnits,
                };
            }
            return null;
        }

        /// <summary>
        /// Same pattern as the additional-meter charge: no value gives null, and the property is
        /// omitted from the serialized root.
        /// </summary>
        public static Charge? BuildFixedChargeFirstMeter(double? fixedChargeFirstMeter, string fixedChargeUnits)
        {
            if (fixedChargeFirstMeter.HasValue)
            {
                return new Charge
                {
                    Value = fixedChargeFirstMeter.Value,
                    Unit = fixedChargeUnits,
                };
            }
            return null;
        }

        /// <summary>
        /// Minimum charge uses its own unit field, unlike the two fixed charges, which share one
        /// unit.
        /// </summary>
        public static Charge? BuildFixedChargeMinimum(double? minCharge, string minChargeUnits)
        {
            if (minCharge.HasValue)
            {
                return new Charge
                {
                    Value = minCharge.Value,
                    Unit = minChargeUnits,
                };
            }
            return null;
        }

        /// <summary>
        /// Expects one inner list per month, in month order starting at January, each holding that
        /// month's hourly period indexes. Returns a map keyed by the JSON of the month ranges
        /// sharing one hourly row, with that row as the value.
        /// </summary>
        public static Dictionary<string, List<int>> BuildMonthBlocks(List<List<int>> schedule)
        {
            var result = new Dictionary<string, List<TimeSlot>>();
            int start = 1;

            // Each month's row becomes a string so rows can be compared and used as dictionary
            // keys; the last step parses the key back into integers.
            var strMonths = schedule.Select(month => string.Join(", ", month)).ToList();
            for (int i = 0; i < strMonths.Count; i++)
            {
                var current = strMonths[i];
                // j counts how many consecutive months repeat the current row; start is the
                // 1-based month where the run begins, and i later skips past the run.
                int j = 1;
                while (i + j < strMonths.Count && strMonths[i + j] == current)
                {
                    j++;
                }

                int end = start + j - 1;

                if (!result.ContainsKey(current))
                {
                    result[current] = [];
                }

                // Wraps the year: when a run ends in December and its row is the first key in the
                // dictionary, the run is merged into that key's first range instead of added.
                // Example: rows A for Jan–May, B for Jun–Sep, A for Oct–Dec give A → [{Start 10,
                // End 5}] and B → [{Start 6, End 9}]. With only one distinct row the year stays
                // {1, 12}.
                if (end == 12 && result.Keys.First() == current && result.Count > 1)
                {
                    result[current][0] = new TimeSlot { Start = start, End = result[current][0].End };
                }
                else
                {
                    var block = new TimeSlot { Start = start, End = end };
                    result[current].Add(block);
                }
                start += j;
                i += j - 1;
            }
            // Swaps key and value: the ranges, serialized to JSON, become the key, and the
            // comma-separated row is parsed back into ints; int.Parse accepts the space left by
            // the join.
            return result.ToDictionary(x => JsonSerializer.Serialize(x.Value), x => x.Key.Split(',').Select(int.Parse).ToList());
        }

        /// <summary>
        /// Season numbers follow output order: weekday seasons first, then weekend-only seasons.
        /// </summary>
        public static List<Seasonality> BuildSeasonality(List<List<int>> energyweekdayschedule, List<List<int>> energyweekendschedule, List<List<OpeneiEnergyRateStructure>> energyratestructure)
        {
            List<Seasonality> seasonality = new();
            var schedule = BuildMonthBlocks(energyweekdayschedule);
            var weekends = BuildMonthBlocks(energyweekendschedule);

            //build weekdays season with weekend
            foreach (var season in schedule.Select((entry, index) => new { entry, index }))
            {
                // A weekend season matches only if its month ranges serialize to exactly the same
                // JSON as the weekday ones; otherwise Weekend stays null for this season.
                weekends.TryGetValue(season.entry.Key, out var weekend);
                var timeslot = new Seasonality
                {
                    Season = season.index,
                    Months = JsonSerializer.Deserialize<List<TimeSlot>>(season.entry.Key),
                    WeekDays = BuildTariffsPerHours(season.entry.Value, energyratestructure),
                    Weekend = weekend == null ? null : BuildTariffsPerHours(weekend, energyratestructure)
                };
                seasonality.Add(timeslot);
                if (weekend != null)
                {
                    // Removing the matched entry leaves in weekends only the seasons without a
                    // weekday counterpart, which the next loop adds.
                    weekends.Remove(season.entry.Key);
                }
            }
            //build weekend without weekdays
            foreach (var weekend in weekends)
            {
                // These seasons have no WeekDays, and their number continues from the count
                // already added.
                var timeslot = new Seasonality
                {
                    Season = seasonality.Count,
                    Months = JsonSerializer.Deserialize<List<TimeSlot>>(weekend.Key),
                    Weekend = BuildTariffsPerHours(weekend.Value, energyratestructure)
                };
                seasonality.Add(timeslot);
            }
            return seasonality;
        }

        /// <summary>
        /// Takes one day's row of period indexes and returns one block per distinct period, with
        /// its hour ranges and the rate tiers at that index in energyratestructure. Each period
        /// index must be a valid index there, or the lookup throws.
        /// </summary>
        public static List<TariffBlock> BuildTariffsPerHours(List<int> tariffsPerHourList, List<List<OpeneiEnergyRateStructure>> energyratestructure)
        {
            List<TariffBlock> timeBlocks = [];
            // Maps each period index to the hours that use it, in ascending hour order.
            var groupedIndexes = tariffsPerHourList.Select((x, i) => new { x, i }).GroupBy(x => x.x).ToDictionary(x => x.Key, x => x.Select(y => y.i).ToArray());
            foreach (var indexGroup in groupedIndexes)
            {
                List<TimeSlot> hours = [];
                // Consecutive hours share the same value of hour minus position, so grouping on it
                // splits the hours into runs. Example: hours 0,1,2,20,21,22,23 give differences
                // 0,0,0,17,17,17,17 and runs 0–2 and 20–23.
                var windows = indexGroup.Value.Select((n, i) => new { n, d = n - i }).GroupBy(p => p.d, p => p.n);
                foreach (var win in windows)
                {
                    //handle block midnight between two days
                    if (win.Last() == 23 && windows.Count() > 1 && hours[0].Start == 0)
                    {
                        // Runs come in ascending order, so a run ending at 23 is the last and
                        // hours[0] already exists. In the example, 0–2 becomes {Start 20, End 2},
                        // one block across midnight.
                        hours[0] = new TimeSlot { Start = win.First(), End = hours[0].End };
                    }
                    else
                    {
                        var block = new TimeSlot { Start = win.First(), End = win.Last() };
                        hours.Add(block);
                    }
                }
                var rateStructure = new List<Models.Tariff>();
                // Each tier of the period becomes a Tariff, with Rate stored as Value and Unit,
                // Max, Adj and Sell carried over.
                foreach (var er in energyratestructure[indexGroup.Key])
                {
                    var t = new Models.Tariff()
                    {
                        Value = er.Rate,
                        Unit = er.Unit,
                        Max = er.Max,
                        Adj = er.Adj,
                        Sell = er.Sell
                    };
                    rateStructure.Add(t);
                }
                TariffBlock timeblock = new TariffBlock
                {
                    Hours = hours,
                    Tariff = rateStructure,
                };
                timeBlocks.Add(timeblock);
            }
            return timeBlocks;
        }

        public static ITariff? ToTariff(this OpeneiItem item)
        {
            // Null schedules or rate structure are replaced by empty lists, which yield no seasons
            // rather than an exception.
            var tariffRoot = new TariffRoot
            {
                FixedFirstMeterCharge = BuildFixedChargeFirstMeter(item.Fixedchargefirstmeter, item.Fixedchargeunits),
                FixedAdditionalMeterCharge = BuildFixedChargeAdditionalMeter(item.Fixedchargeeaaddl, item.Fixedchargeunits),
                MinCharge = BuildFixedChargeMinimum(item.Mincharge, item.Minchargeunits),
                Seasonality = BuildSeasonality(item.Energyweekdayschedule ?? [], item.Energyweekendschedule ?? [], item.Energyratestructure ?? [])
            };

            // Joins the cleaned Name and the end date with an underscore and drops empty parts:
            // Name "A/B" with end date 1700000000 gives "A B_1700000000", and with no end date
            // just "A B".
            var tariffName = string.Join("_", new[] { AzureTableConformKey(item.Name), $"{item.Enddate}" }.Where(s => !string.IsNullOrEmpty(s)));

            // The cleaned utility name goes in the position that TariffExtensions maps to the
            // partition key. The raw OpenEI tables are kept as JSON beside the built tariff root.
            return new Actors.Tariffs.Tariff(
                 item.Startdate,
                 tariffName,
                 AzureTableConformKey(item.Utility),
                 item.Country,
                 item.Description,
                 item.Enddate,
                 item.Energycomments,
                 JsonSerializer.Serialize(item.Energyratestructure, JsonSerializerOptions),
                 JsonSerializer.Serialize(item.Energyweekdayschedule),
                 JsonSerializer.Serialize(item.Energyweekendschedule),
                 item.Label,
                 JsonSerializer.Serialize(item.Revisions),
                 TariffSource.OpenEI,
                 JsonSerializer.Serialize(tariffRoot, JsonSerializerOptions),
                 item.Uri,
                 item.Source,
                 item.Sourceparent);
        }

        /// <summary>
        /// Converts each item in order; the null-forgiving operator only quiets the nullable
        /// warning, since ToTariff as shown always returns an object.
        /// </summary>
        public static List<ITariff> ToTariffs(this List<OpeneiItem> items)
        {
            List<ITariff> tariffs = [];
            foreach (var item in items)
            {
                tariffs.Add(item.ToTariff()!);
            }
            return tariffs;
        }

        /// <summary>
        /// Replaces /, \, |, # and ? with spaces, with a 200 ms regex timeout; Azure Table Storage
        /// rejects /, \, # and ? in partition and row keys.
        /// </summary>
        private static string AzureTableConformKey(string key)
        {
            return Regex.Replace(key, @"[/\\|#?]", " ", RegexOptions.None, TimeSpan.FromMilliseconds(200));
        }
    }
}
