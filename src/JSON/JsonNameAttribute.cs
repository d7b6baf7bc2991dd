using System;

namespace JSON
{
    /// <summary>
    /// The key that a field is written under in JSON.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class JsonNameAttribute : Attribute
    {
        public readonly string name;

        public JsonNameAttribute(string name)
        {
            this.name = name;
        }
    }
}
