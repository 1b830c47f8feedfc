namespace Torrinix.Common.TimeSeries
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    
    /// <summary>
    /// This represents a key that should be used to insert datapoints into a TableStorage
    /// </summary>
    public class DataPointKey
    {
        #region Fields

        /// <summary>
        /// The number of rowkey-items within a partition
        /// </summary>
        public const ushort PARTITIONSIZE = 500;

        private const long MSINHOUR = 3_600 * 1_000;
        private const long MSINMINUTE = 60 * 1_000;
        private const long MSINSECOND = 1_000;
        
        private TimeSeriesInterval interval = default;

        #endregion
        
        #region Constructor

        /// <summary>
        /// DataPointKey Constructor
        /// </summary>
        /// <param name="date">The date</param>
        /// <param name="interval">The interval</param>
        public DataPointKey(DateTimeOffset date, TimeSeriesInterval interval)
        {
            Evaulate(date, interval);
        }

        /// <summary>
        /// DataPointKey Constructor
        /// </summary>
        /// <param name="unixTimeMilliseconds">Sandard Unix ms</param>
        /// <param name="interval">The interval</param>
        public DataPointKey(long unixTimeMilliseconds, TimeSeriesInterval interval)
        {
            Evaulate((ulong) unixTimeMilliseconds, interval);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the max row key
        /// </summary>
        public static string MAX_ROW_KEY => $"{PARTITIONSIZE:x4}";

        /// <summary>
        /// Gets or sets the date time offset
        /// </summary>
        public DateTimeOffset DateTimeOffset
        {
            // Re-derives Index with the current Interval, so the stored time is cut down to the
            // start of that interval.
            set => Evaulate(value, Interval);
            // Returns the start of the interval, not the exact time that was set.
            get => DateTimeOffset.FromUnixTimeMilliseconds((long) UnixDateTime);
        }

        /// <summary>
        /// Gets or sets the index
        /// </summary>
        [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
        public ulong Index { get; set; }

        /// <summary>
        /// Gets or sets the interval
        /// </summary>
        public TimeSeriesInterval Interval
        {
            // Converts through the current time, which is already cut to the old interval. Minute
            // index 1 (60 000 ms) switched to Second becomes index 60. Second index 61 switched to
            // Minute becomes 1.
            set => Evaulate(DateTimeOffset, value);
            get => interval;
        }

        /// <summary>
        /// This is the bucket component
        /// Partition key
        /// </summary>
        public uint Partition
        {
            // Index 1234 gives Partition 2 and Row 234, so PartitionKey is "00000002" and RowKey
            // is "00ea". Rows run from 0 to 499 ("01f3"), so MAX_ROW_KEY "01f4" sorts after every
            // fixed-width lowercase row key.
            get => (uint) Math.Floor(Index / (double) PARTITIONSIZE);
            // Keeps the current Row and replaces only the partition. Row is read from the old
            // Index before Index is overwritten.
            set => Index = Row + ((ulong) value * PARTITIONSIZE);
        }

        /// <summary>
        /// This is the partition key
        /// </summary>
        public string PartitionKey => $"{Partition:x8}";
        
        /// <summary>
        /// This is the row component within the partition
        /// </summary>
        public ushort Row => (ushort) (Index % PARTITIONSIZE);
        
        /// <summary>
        /// This is the row key
        /// </summary>
        public string RowKey => $"{Row:x4}";

        /// <summary>
        /// Gets the unix date/time (ms) representation, which is derived from the Index and Interval
        /// </summary>
        public ulong UnixDateTime
        {
            get
            {
                // Inverse of Evaulate up to truncation: Index 90 at Second gives 90 000 ms. An
                // interval not listed here throws.
                return interval switch
                {
                    TimeSeriesInterval.Tick => Index,
                    TimeSeriesInterval.Second => Index * MSINSECOND,
                    TimeSeriesInterval.Minute => Index * MSINMINUTE,
                    TimeSeriesInterval.Hour => Index * MSINHOUR,
                    _ => throw new ArgumentOutOfRangeException()
                };
            }
        }

        #endregion
        #region Methods

        private void Evaulate(DateTimeOffset date, TimeSeriesInterval interval)
        {
            Evaulate((ulong) date.ToUnixTimeMilliseconds(), interval);
        }

        private void Evaulate(ulong ts, TimeSeriesInterval interval)
        {
            // Floors to the start of the interval: 90 500 ms gives Index 90 at Second and 1 at
            // Minute, while Tick keeps the raw milliseconds.
            Index = interval switch
            {        
                TimeSeriesInterval.Tick => ts,
                TimeSeriesInterval.Second => (ulong) Math.Floor(ts / (double) MSINSECOND),
                TimeSeriesInterval.Minute => (ulong) Math.Floor(ts / (double) MSINMINUTE),
                TimeSeriesInterval.Hour => (ulong) Math.Floor(ts / (double) MSINHOUR),
                _ => throw new ArgumentOutOfRangeException()
            };

            // Set after Index, so an unknown interval throws before either field changes.
            this.interval = interval;
        }

        #endregion
    }
}
