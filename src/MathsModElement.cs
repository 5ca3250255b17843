/*
 * Declares a configuration section schema in which each named entry carries decimal amounts to
 * subtract, add, multiply and divide by, plus a number of decimal places to round to. The
 * collection class lets the configuration system build one element per child entry and index them
 * by position or identify them by name. Only the settings are defined and read here. Applying them
 * to a value is left to the code that reads them.
 */
using System.Configuration;

namespace EvveRen
{
    [ConfigurationCollection(typeof(MathsModElement))]
    public class MathsModElementCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Setting an index first removes any element already stored there and then inserts the new
        /// one at that same position, so assignment replaces the entry rather than shifting it
        /// along.
        /// </summary>
        public MathsModElement this[int index]
        {
            get
            {
                return (MathsModElement)BaseGet(index);
            }
            set
            {
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        /// <summary>
        /// The configuration system calls this for each child entry it reads, so every entry
        /// becomes a MathsModElement before its attributes are filled in.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new MathsModElement();
        }

        /// <summary>
        /// The required name is the key that identifies each entry within the collection.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((MathsModElement)element).Name;
        }
    }

    public class MathsModElement : ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true)]
        public string Name
        {
            get
            {
                return (string)this["name"];
            }
            set
            {
                this["name"] = value;
            }
        }

        /// <summary>
        /// Defaults are written as strings and converted to decimal through the property's type. An
        /// omitted attribute gives 0 here and for AddToValue, and 1 for the multiply and divide
        /// factors, which are the identity values for those operations.
        /// </summary>
        [ConfigurationProperty("SubtractFromValue", IsRequired = false, DefaultValue = "0")]
        public decimal SubtractFromValue
        {
            get
            {
                return (decimal)this["SubtractFromValue"];
            }
            set
            {
                this["SubtractFromValue"] = value;
            }
        }

        [ConfigurationProperty("AddToValue", IsRequired = false, DefaultValue = "0")]
        public decimal AddToValue
        {
            get
            {
                return (decimal)this["AddToValue"];
            }
            set
            {
                this["AddToValue"] = value;
            }
        }

        [ConfigurationProperty("MultiplyValueBy", IsRequired = false, DefaultValue = "1")]
        public decimal MultiplyValueBy
        {
            get
            {
                return (decimal)this["MultiplyValueBy"];
            }
            set
            {
                this["MultiplyValueBy"] = value;
            }
        }

        [ConfigurationProperty("DivideValueBy", IsRequired = false, DefaultValue = "1")]
        public decimal DivideValueBy
        {
            get
            {
                return (decimal)this["DivideValueBy"];
            }
            set
            {
                this["DivideValueBy"] = value;
            }
        }

        /// <summary>
        /// Unlike the other settings this is an int, so it counts decimal places and defaults to 2.
        /// </summary>
        [ConfigurationProperty("RoundToDecimalPoints", IsRequired = false, DefaultValue = "2")]
        public int RoundToDecimalPoints
        {
            get
            {
                return (int)this["RoundToDecimalPoints"];
            }
            set
            {
                this["RoundToDecimalPoints"] = value;
            }
        }
    }
}
