/*
 * Loads the "mathsModificationConfigs" section from the application configuration once, when the
 * class is first used, and hands out its "mathsMods" element collection through a static getter.
 */
using System.Configuration;

namespace EvveRen
{
    public class MathsMods
    {
        /// <summary>
        /// The "as" cast leaves this null if the section is absent or of another type, and
        /// GetMathsMods then throws.
        /// </summary>
        public static MathsModificationConfigsSection _Config = ConfigurationManager.GetSection("mathsModificationConfigs") as MathsModificationConfigsSection;
        public static MathsModElementCollection GetMathsMods()
        {
            return _Config.MathsMods;
        }
    }
    public class MathsModificationConfigsSection : ConfigurationSection
    {
        [ConfigurationProperty("mathsMods")]
        public MathsModElementCollection MathsMods
        {
            get { return (MathsModElementCollection)this["mathsMods"]; }
        }
    }
}
