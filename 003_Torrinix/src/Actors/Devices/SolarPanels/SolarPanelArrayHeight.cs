/*
 * Classifies a PV array's mounting height as one story or lower, or as two stories or higher.
 */
namespace Torrinix.Actors.Devices.SolarPanels;

using Torrinix.CodeGeneration;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum SolarPanelArrayHeight
{
    OneStoryOrLower = 0,
    TwoStoriesOrHigher = 1
}
