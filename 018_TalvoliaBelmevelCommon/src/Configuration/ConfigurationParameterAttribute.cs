using System;

namespace Talvolia.Belmevel.Configuration
{
    /// <summary>
    /// Marks a property as one whose value a configuration may preset.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigurationParameterAttribute : Attribute
    {
        public ConfigurationParameterAttribute(string parameterName)
        {
        }
    }
}
