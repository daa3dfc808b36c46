using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace MinoDex.Model.Item.Interactions
{
    public abstract partial class Interaction
    {
        private static readonly JsonSerializer _valuesSerializer = JsonSerializer.Create(new JsonSerializerSettings { ContractResolver = new ValuesContractResolver() });

        /// <summary>
        /// Compares the value given in two interactions of the same type: every property, nested
        /// ones included, except the identity and the result of an evaluation (Guid, Id, Correct,
        /// Score and Feedback) of this and of any nested interaction.
        /// </summary>
        public virtual bool ValueEquals(Interaction obj, Item.Items.Item question)
        {
            return obj != null && obj.GetType() == GetType() && JToken.DeepEquals(JToken.FromObject(this, _valuesSerializer), JToken.FromObject(obj, _valuesSerializer));
        }

        private class ValuesContractResolver : DefaultContractResolver
        {
            private static readonly string[] _resultProperties = { nameof(Guid), nameof(Id), nameof(Correct), nameof(Score), nameof(Feedback) };

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                property.Ignored |= property.DeclaringType == typeof(Interaction) && _resultProperties.Contains(property.UnderlyingName);
                return property;
            }
        }
    }
}
