/*
 * Tags an event class with a type string and reads that string back by reflection, from an object
 * or from a type.
 */
using System;
using System.Linq;


namespace Jallanor.Messages.Event
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class DomainEventAttribute : Attribute
    {
        /// <summary>
        /// The type of the event
        /// </summary>
        public string Type { get; private set; }

        public static string GetDomainEventType(object obj)
        {
            return GetDomainEventType(obj.GetType());
        }

        public static string GetDomainEventType(Type type)
        {
            // Only attributes declared on the type itself are searched, so a subclass of a tagged
            // event class has none.
            var attribute = type.GetCustomAttributes(typeof(DomainEventAttribute), false).FirstOrDefault() as DomainEventAttribute;

            // A class with no tag throws here instead of returning null.
            if (attribute == null)
                throw new InvalidOperationException("Object doesn't have DomainEventAttribute.");

            return attribute.Type;
        }

        public DomainEventAttribute(string type)
        {
            this.Type = type;
        }
    }
}
