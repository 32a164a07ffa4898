/*
 * Maps device keys to driver objects in a plain dictionary with no locking of its own; the
 * DriverManager handlers wrap their calls in a lock. GetAll hands out the live value view, while
 * the two typed getters copy the matching drivers into new lists, so the repository may change
 * while those lists are iterated.
 */
using Jallanor.Engine.Driver.Abstractions;
using System;
using System.Collections.Generic;

namespace Jallanor.Engine.Driver.Core
{
    public class DriverManagerRepository
    {
        private readonly Dictionary<Guid, object> driverInstances;

        public DriverManagerRepository()
        {
            this.driverInstances = new Dictionary<Guid, object>();
        }

        public IEnumerable<object> GetAll()
        {
            return this.driverInstances.Values;
        }

        public bool Exist(Guid uniqueKey)
        {
            return this.driverInstances.ContainsKey(uniqueKey);
        }

        public void Add(Guid uniqueKey, object driver)
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, which is why the connect
            // handler checks Exist first.
            this.driverInstances.Add(uniqueKey, driver);
        }

        public void Remove(Guid uniqueKey)
        {
            // Removing a missing key is a no-op.
            this.driverInstances.Remove(uniqueKey);
        }

        public object Get(Guid uniqueKey)
        {
            object monitored;
            // A missing key returns null, because TryGetValue leaves the out value at its default.
            this.driverInstances.TryGetValue(uniqueKey, out monitored);
            return monitored;
        }
        public IEnumerable<IStandardDriver> GetStandardDrivers()
        {
            var drivers = new List<IStandardDriver>();
            foreach (var driver in this.driverInstances.Values)
            {
                var d = driver as IStandardDriver;
                if(d is not null)
                {
                    drivers.Add(d);
                }
            }
            return drivers;
        }
        public IEnumerable<I2CMasterDriver> GetAllI2CMasterDrivers()
        {
            var drivers = new List<I2CMasterDriver>();
            foreach (var driver in this.driverInstances.Values)
            {
                var d = driver as I2CMasterDriver;
                if (d is not null)
                {
                    drivers.Add(d);
                }
            }
            return drivers;
        }

        public void Clear()
        {
            this.driverInstances.Clear();
        }
    }
}
