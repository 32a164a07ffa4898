namespace Jallanor.Engine.Driver.Core
{
    /// <summary>
    /// Base of the drivers that master an I2C bus; DriverManager starts and stops them together.
    /// </summary>
    public abstract class I2CMasterDriver
    {
    }
}
