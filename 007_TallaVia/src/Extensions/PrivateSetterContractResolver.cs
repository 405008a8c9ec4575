using System;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace TallaVia.Extensions
{
    /// <summary>
    /// Lets Json.NET fill properties with a private setter and get-only auto-properties (through
    /// their backing field), so read-only view models such as ApiResult.Success round-trip.
    /// Types without a usable constructor (several public ones, none parameterless) are created
    /// uninitialized and filled property by property.
    /// </summary>
    public class PrivateSetterContractResolver : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);

            if (!property.Writable && member is PropertyInfo info)
            {
                if (info.GetSetMethod(true) != null)
                {
                    property.Writable = true;
                }
                else
                {
                    var field = info.DeclaringType.GetField($"<{info.Name}>k__BackingField",
                        BindingFlags.Instance | BindingFlags.NonPublic);
                    if (field != null)
                    {
                        property.ValueProvider = new ReflectionValueProvider(field);
                        property.Writable = true;
                    }
                }
            }

            return property;
        }

        protected override JsonObjectContract CreateObjectContract(Type objectType)
        {
            var contract = base.CreateObjectContract(objectType);

            if (contract.DefaultCreator == null && contract.CreatorParameters.Count == 0
                && !objectType.IsAbstract && !objectType.IsInterface)
            {
                contract.DefaultCreator = () => FormatterServices.GetUninitializedObject(objectType);
            }

            return contract;
        }
    }
}
