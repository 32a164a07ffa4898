/*
 * The values are -1, 0 and 1, so casting a Sign to int gives its numeric factor.
 */
namespace Jallanor.Engine.Driver.Common.AngleMeasurement
{
    public enum Sign
    {
        Negative  =-1,
        Zero = 0,
        Positive = 1
    }
}
