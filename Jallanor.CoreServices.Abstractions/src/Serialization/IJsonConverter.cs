using System;

namespace Jallanor.CoreServices.Abstractions.Serialization
{
    /// <summary>
    /// Provides json serializaion.
    /// </summary>
    public interface IJsonConverter
    {
        /// <summary>
        /// Serializes the object value.
        /// </summary>
        /// <param name="value">The object value</param>
        /// <returns>A serialized value.</returns>
        string Serialize(object value);

        /// <summary>
        /// Deserializes to specific type.
        /// </summary>
        /// <typeparam name="TResult">The 1st type parameter.</typeparam>
        /// <param name="value">The serialized value.</param>
        /// <returns>The deserialized, strong-typed object.</returns>
        TResult Deserialize<TResult>(string value);

        /// <summary>
        /// Deserializes to specific type.
        /// </summary>
        /// <typeparam name="TResult">The type to be deserialized to - type must have private/internal setters assigned through reflection to allow deserialization..</typeparam>
        /// <param name="value">The serialized value.</param>
        /// <returns>The deserialized, strong-typed object.</returns>
        TResult DeserializeWithPrivateSetters<TResult>(string value);

        /// <summary>
        /// Deserializes to specific type.
        /// </summary>
        /// <param name="value">The serialized value.</param>
        /// <param name="type">Type to deserialize to.</param>
        /// <returns>The deserialized, strong-typed object.</returns>
        object Deserialize(string value, Type type);
    }
}
