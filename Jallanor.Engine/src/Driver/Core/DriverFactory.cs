/*
 * Looks up drivers held by a DriverManager, either the one stored under the context's unique key
 * or the first one of type T.
 */
using System.Linq;

namespace Jallanor.Engine.Driver.Core
{
    public class DriverFactory<T> where T : class
    {
        private readonly DriverManager driverManager;
        private readonly DriverContext driverContext;

        public DriverFactory(DriverManager driverManager, DriverContext driverContext)
        {
            this.driverContext = driverContext;
            this.driverManager = driverManager;
        }

        /// <summary>
        /// Get Singleton instance that matches UniqueKey
        /// </summary>
        /// <returns></returns>
        public T Instance()
        {
            // Goes through GetDriver, so a missing key or a driver of another type throws rather
            // than returning null.
            return this.driverManager.GetDriver<T>(this.driverContext.UniqueKey);
        }

        public T FirstInstance()
        {
            // Returns null when no held driver is a T; which one comes first follows the
            // repository's enumeration order.
            return this.driverManager.GetDriversOf<T>().FirstOrDefault();
        }
    }
}
