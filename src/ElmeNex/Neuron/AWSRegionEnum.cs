/*
 * Lists AWS regions as an enum whose values follow declaration order, so USEast1 is zero and
 * APNortheast1 is seventeen.
 */
namespace ElmeNex.Neuron
{
    public enum AWSRegionEnum
    {
        USEast1,
        CACentral1,
        CNNorthWest1,
        CNNorth1,
        USGovCloudWest1,
        SAEast1,
        APSoutheast1,
        APSouth1,
        APNortheast2,
        APSoutheast2,
        EUCentral1,
        EUWest3,
        EUWest2,
        EUWest1,
        USWest2,
        USWest1,
        USEast2,
        APNortheast1
    }
}
