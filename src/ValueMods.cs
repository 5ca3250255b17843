/*
 * Loads the "valueModificationConfigs" section from the application configuration once, when the
 * class is first used, and hands out its "valueMods" element collection through a static getter.
 */
using System.Configuration;

namespace EvveRen
{
    public class ValueMods
    {
        /// <summary>
        /// The "as" cast leaves this null if the section is absent or of another type, and
        /// GetValueMods then throws.
        /// </summary>
        public static ValueModificationConfigsSection _Config = ConfigurationManager.GetSection("valueModificationConfigs") as ValueModificationConfigsSection;
        public static ValueModElementCollection GetValueMods()
        {
            return _Config.ValueMods;
        }
    }
    public class ValueModificationConfigsSection : ConfigurationSection
    {
        [ConfigurationProperty("valueMods")]
        public ValueModElementCollection ValueMods
        {
            get { return (ValueModElementCollection)this["valueMods"]; }
        }
    }
}
