/*
 * Keeps camel-case naming and also lets deserialization write properties whose setter is not
 * public.
 */
using Newtonsoft.Json.Serialization;
using System.Reflection;

namespace Jallanor.CoreServices.Serialization
{
    public class ContractResolverWithPrivates : CamelCasePropertyNamesContractResolver
    {
        protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(MemberInfo member, Newtonsoft.Json.MemberSerialization memberSerialization)
        {
            var jsonProperty = base.CreateProperty(member, memberSerialization);

            // Only properties the base marked read-only are reconsidered. Fields, and properties
            // with no setter at all, stay as the base made them.
            if (!jsonProperty.Writable)
            {
                var propertyInfo = member as PropertyInfo;

                if (propertyInfo != null)
                {
                    var hasPrivateSetter = propertyInfo.GetSetMethod(true) != null;
                    jsonProperty.Writable = hasPrivateSetter;
                }
            }

            return jsonProperty;
        }
    }
}
