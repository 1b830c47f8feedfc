using System;

namespace Torrinix.Actors.Devices.SolarPanels
{
    /// <summary>
    /// Helpers for rooftop solar array calculations.
    /// </summary>
    public static class SolarPanelHelper
    {

        /// <summary>
        /// Return a number less than 1 to proportinally decrease calculated temperature.
        /// </summary>
        /// <param name="solarPanelArrayHeight">An enum describing the height of the solar panel array.</param>
        /// <returns>A factor.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when the solar panel array height value is not recognized.</exception>
        public static double GetWindAdjustFactor(SolarPanelArrayHeight solarPanelArrayHeight)
        {
            // One story or lower gives 0.51 and two stories or higher gives 0.61; any other value
            // throws instead of falling back to a default.
            return solarPanelArrayHeight switch
            {
                SolarPanelArrayHeight.OneStoryOrLower => 1.0 - 0.49,
                SolarPanelArrayHeight.TwoStoriesOrHigher => 1.0 - 0.39,
                _ => throw new ArgumentOutOfRangeException(
                    nameof(solarPanelArrayHeight),
                    $"Not expected solar panel array height value: {solarPanelArrayHeight}"
                ),
            };
        }
    }
}
