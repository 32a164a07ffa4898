/*
 * Wraps Newtonsoft JsonConvert with default settings. One extra path can fill non-public setters
 * and use non-public parameterless constructors.
 */
using Newtonsoft.Json;
using System;

namespace Jallanor.CoreServices.Serialization
{
    public  class NewtonJsonConverter : Abstractions.Serialization.IJsonConverter
    {
        public TResult Deserialize<TResult>(string value)
        {
            return JsonConvert.DeserializeObject<TResult>(value);
        }

        public TResult DeserializeWithPrivateSetters<TResult>(string value)
        {
            // The resolver and settings are built on every call. The other methods use JsonConvert
            // defaults.
            var contractResolver = new ContractResolverWithPrivates();
            var config = new JsonSerializerSettings
            {
                ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
                ContractResolver = contractResolver
            };
            return JsonConvert.DeserializeObject<TResult>(value, config);
        }

        public object Deserialize(string value, Type type)
        {
            return JsonConvert.DeserializeObject(value, type);
        }

        public string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
