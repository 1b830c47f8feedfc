/*
 * Holds time-series points in a set that is kept sorted and de-duplicated by time, where each
 * point's time comes from its partition key and Id rather than from a stored Unix time. An
 * allocator turns dates into points, so a series can be bounded by start and end dates, and
 * Aggregate and Where build new series that share that allocator. TimeSeriesDateExtensions does
 * the time arithmetic: it rebuilds a numeric index from the two keys, scales it by the interval
 * into milliseconds, and floors dates to interval boundaries.
 */
using System.Collections.Generic;
using System;
using static System.Guard;
using System.Linq;
using Torrinix.Resources;

namespace Torrinix.Common.TimeSeries
{
    /// <summary>
    /// The comparer orders by time only, so two points at the same moment count as duplicates and
    /// the set holds just one of them, whatever their other values.
    /// </summary>
    public sealed class TimeSeries<T> : SortedSet<T> where T : IDataPoint
    {
        /// <summary>
        /// Passed unchanged to every series that Aggregate and Where create.
        /// </summary>
        private readonly DataPointAllocator<T> allocator;

        public TimeSeries(TimeSeriesInterval interval, DataPointAllocator<T> allocator, IEnumerable<T> values) : base(values, new DateTimeComparer())
        {
            Throw.ArgumentNullException(allocator == null, nameof(allocator), Strings.ArgumentNullException);
            this.allocator = allocator;
            Interval = interval;
            // Every constructor evaluates StepSize, so an interval without a case there, such as
            // Tick, makes construction throw ArgumentException.
            StepSize = Interval.StepSize();
        }

        /// <summary>
        /// The allocator is called on both dates in the chained call, before any null guard runs,
        /// so it must not be null here.
        /// </summary>
        public TimeSeries(TimeSeriesInterval interval, DataPointAllocator<T> allocator, DateTimeOffset start, DateTimeOffset end) : this(interval, allocator, allocator(start), allocator(end))
        { }

        /// <summary>
        /// If start and end fall at the same time, only one of them is kept, which leaves a
        /// one-point series.
        /// </summary>
        public TimeSeries(TimeSeriesInterval interval, DataPointAllocator<T> allocator, T start, T end) : base(new[] { start, end }, new DateTimeComparer())
        {
            Throw.ArgumentNullException(allocator == null, nameof(allocator), Strings.ArgumentNullException);
            this.allocator = allocator;
            Interval = interval;
            StepSize = Interval.StepSize();
        }

        public TimeSeries(TimeSeriesInterval interval, DataPointAllocator<T> allocator, DateTimeOffset start, DateTimeOffset end, IEnumerable<T> values) : this(interval, allocator, allocator(start), allocator(end), values)
        { }

        public TimeSeries(TimeSeriesInterval interval, DataPointAllocator<T> allocator, T start, T end, IEnumerable<T> values) : this(interval, allocator, values)
        {
            Throw.ArgumentNullException(allocator == null, nameof(allocator), Strings.ArgumentNullException);
            // Example: values spanning 10:00 to 10:05 with start 10:01 throw, because start lies
            // after the earliest value; start 09:00 and end 11:00 pass and are then added as new
            // end points.
            Throw.ArgumentException(Count > 0 && ((start.DateTimeOffset(Interval) > StartDate) || (end.DateTimeOffset(Interval) < EndDate)), Strings.ArgumentException_NeedValuesInRange, nameof(values));
            // Contains goes through the comparer, so a bound at the same time as an existing point
            // is not added.
            if (!Contains(start))
            {
                Add(start);
            }

            if (!Contains(end))
            {
                Add(end);
            }
        }

        private TimeSeries(TimeSeriesInterval interval, DataPointAllocator<T> allocator) : base(new DateTimeComparer())
        {
            Throw.ArgumentNullException(allocator == null, nameof(allocator), Strings.ArgumentNullException);
            this.allocator = allocator;
            Interval = interval;
            StepSize = Interval.StepSize();
        }

        /// <summary>
        /// An empty set yields DateTimeOffset.MaxValue here and MinValue for StartDate; the range
        /// check in the constructor skips an empty values collection, so any bounds pass.
        /// </summary>
        public DateTimeOffset EndDate => Max?.DateTimeOffset(Interval) ?? System.DateTimeOffset.MaxValue;
        public TimeSeriesInterval Interval { get; }
        public DateTimeOffset StartDate => Min?.DateTimeOffset(Interval) ?? System.DateTimeOffset.MinValue;

        public TimeSpan StepSize { get; }

        /// <summary>
        /// Add returns false for a value whose time is already present, so such values are dropped
        /// without error.
        /// </summary>
        public void AddRange(IEnumerable<T> values)
        {
            foreach (var v in values)
            {
                Add(v);
            }
        }
        public TimeSeries<T> Aggregate(TimeSeriesInterval interval, Func<DateTimeOffset, IEnumerable<T>, T> aggrgator)
        {
            // Each point's time at this series' Interval is floored to the target interval, and
            // the aggregator receives that bucket start together with the points in it. For
            // example, going from minutes to hours, points at 10:05 and 10:40 both land in the
            // 10:00 group and produce one result. Results that share a time collapse, as in any
            // series.
            return new TimeSeries<T>(interval, allocator, this.GroupBy(v => v.DateTimeOffset(Interval).Floor(interval)).Select(t => aggrgator(t.Key, t)));
        }

        public TimeSeries<T> Where(Func<T, bool> predicate)
        {
            // Enumerable.Where is named explicitly because this.Where would bind to this instance
            // method and recurse.
            return new TimeSeries<T>(Interval, allocator, Enumerable.Where(this, predicate));
        }

        internal class DateTimeComparer : IComparer<T>
        {
            public int Compare(T? x, T? y)
            {
                // Ordering is by time, built from both the partition key and the Id.
                if (x == null)
                {
                    return -1;
                }

                if (y == null)
                {
                    return 1;
                }

                // Comparing at Tick treats the raw index as milliseconds; the other intervals only
                // scale that index by a positive constant, so the order is the same at any
                // interval.
                return x.DateTimeOffset(TimeSeriesInterval.Tick).CompareTo(y.DateTimeOffset(TimeSeriesInterval.Tick));
            }
        }

        internal class DayOfYearComparer : IComparer<T>
        {
            private readonly TimeSeriesInterval interval;

            public DayOfYearComparer(TimeSeriesInterval interval)
            {
                this.interval = interval;
            }

            public int Compare(T? x, T? y)
            {
                // Only the day of year is compared, so points from different years on the same day
                // compare equal, and a null point counts as day -1, before every real day.
                var xDay = x?.DateTimeOffset(interval).DayOfYear ?? -1;
                return xDay.CompareTo(y?.DateTimeOffset(interval).DayOfYear ?? -1);
            }
        }
    }

    public static class TimeSeriesDateExtensions
    {
        private const long MSINHOUR = 3_600_000;
        private const long MSINMINUTE = 60_000;
        private const long MSINSECOND = 1_000;

        public static DataPointKey DataPointKey(this DateTimeOffset date, TimeSeriesInterval interval)
        {
            return new DataPointKey(date, interval);
        }

        public static DateTimeOffset DateTimeOffset(this IDataPoint value, TimeSeriesInterval interval)
        {
            // Tick uses the index directly as milliseconds, while the other intervals scale it;
            // for example, index 5 at Minute gives 5 × 60,000 = 300,000 ms after the Unix epoch.
            return interval switch
            {
                TimeSeriesInterval.Tick => System.DateTimeOffset.FromUnixTimeMilliseconds((long)IndexFromKey(value.PartitionKey, value.Id)),
                TimeSeriesInterval.Second => System.DateTimeOffset.FromUnixTimeMilliseconds((long)IndexFromKey(value.PartitionKey, value.Id) * MSINSECOND),
                TimeSeriesInterval.Minute => System.DateTimeOffset.FromUnixTimeMilliseconds((long)IndexFromKey(value.PartitionKey, value.Id) * MSINMINUTE),
                TimeSeriesInterval.Hour => System.DateTimeOffset.FromUnixTimeMilliseconds((long)IndexFromKey(value.PartitionKey, value.Id) * MSINHOUR),
                _ => throw new ArgumentOutOfRangeException(),
            };
        }

        public static DateTimeOffset Floor(this DateTimeOffset date, TimeSeriesInterval interval)
        {
            // Example at Minute: a date 90,500 ms after the epoch has minute index floor(90,500 /
            // 60,000) = 1, so it floors to 60,000 ms. FromUnixTimeMilliseconds returns a zero
            // offset, so floored results are in UTC, while Tick returns the date unchanged.
            return interval switch
            {
                TimeSeriesInterval.Tick => date,
                TimeSeriesInterval.Second => System.DateTimeOffset.FromUnixTimeMilliseconds((long)date.ToSecondIndex() * MSINSECOND),
                TimeSeriesInterval.Minute => System.DateTimeOffset.FromUnixTimeMilliseconds((long)date.ToMinuteIndex() * MSINMINUTE),
                TimeSeriesInterval.Hour => System.DateTimeOffset.FromUnixTimeMilliseconds((long)date.ToHourIndex() * MSINHOUR),
                _ => throw new ArgumentOutOfRangeException(),
            };
        }

        internal static ulong ToHourIndex(this DateTimeOffset date)
        {
            return (ulong)Math.Floor(date.ToUnixTimeMilliseconds() / (double)MSINHOUR);
        }

        internal static ulong ToMinuteIndex(this DateTimeOffset date)
        {
            return (ulong)Math.Floor(date.ToUnixTimeMilliseconds() / (double)MSINMINUTE);
        }

        internal static ulong ToSecondIndex(this DateTimeOffset date)
        {
            return (ulong)Math.Floor(date.ToUnixTimeMilliseconds() / (double)MSINSECOND);
        }

        private static ulong IndexFromKey(string partitionKey, string rowKey)
        {
            // The partition key selects a block of PARTITIONSIZE indices and the Id is the
            // position within it, so partition "2" with Id "7" gives 2 × PARTITIONSIZE + 7. Both
            // strings must parse as uint, otherwise uint.Parse throws.
            return (uint.Parse(partitionKey) * Common.TimeSeries.DataPointKey.PARTITIONSIZE) + uint.Parse(rowKey);
        }
    }

    public static class TimeSeriesIntervalExtensions
    {
        public static TimeSpan StepSize(this TimeSeriesInterval interval)
        {
            // Tick has no case here, so it falls through to the default and throws
            // ArgumentException.
            return interval switch
            {
                TimeSeriesInterval.Second => TimeSpan.FromSeconds(1),
                TimeSeriesInterval.Minute => TimeSpan.FromMinutes(1),
                TimeSeriesInterval.Hour => TimeSpan.FromMinutes(60),
                _ => throw new ArgumentException(),
            };
        }
    }
}
