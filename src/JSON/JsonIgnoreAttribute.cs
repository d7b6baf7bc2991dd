using System;

namespace JSON
{
    /// <summary>
    /// Leaves a field out of JSON.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class JsonIgnoreAttribute : Attribute
    {
    }
}
