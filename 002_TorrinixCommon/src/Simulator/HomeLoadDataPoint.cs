/*
 * Pairs a timestamp, including its UTC offset, with one settable energy value.
 */
using System;

namespace Torrinix.Common.Simulator
{
    public class HomeLoadDataPoint
    {
        public DateTimeOffset DateTime { get; set; }
        public double WattHours { get; set; }
    }
}
