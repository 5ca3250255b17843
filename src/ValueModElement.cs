/*
 * Declares a configuration section schema for named text-adjustment settings. Each entry says
 * whether to trim surrounding spaces, how many characters to remove from each end, and what text
 * to add on either side. The collection builds one ValueModElement per child entry and identifies
 * each by its required name. No string is changed here, and the order in which the settings are
 * applied depends on whatever code reads them.
 */
using System.Configuration;

namespace EvveRen
{

    [ConfigurationCollection(typeof(ValueModElement))]
    public class ValueModElementCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Assignment removes any element already held at the index before adding the new one
        /// there, so the entry is replaced in place.
        /// </summary>
        public ValueModElement this[int index]
        {
            get
            {
                return (ValueModElement)BaseGet(index);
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
        /// Called by the configuration system for each child entry, which becomes a ValueModElement
        /// before its attributes are read.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new ValueModElement();
        }

        /// <summary>
        /// Entries are told apart by their name attribute, which serves as the collection key.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ValueModElement)element).Name;
        }
    }

    public class ValueModElement : ConfigurationElement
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
        /// This is on by default, so trimming applies unless an entry sets the attribute to false.
        /// </summary>
        [ConfigurationProperty("TrimLeadingAndTrailingSpaces", IsRequired = false, DefaultValue = true)]
        public bool TrimLeadingAndTrailingSpaces
        {
            get
            {
                return (bool)this["TrimLeadingAndTrailingSpaces"];
            }
            set
            {
                this["TrimLeadingAndTrailingSpaces"] = value;
            }
        }

        /// <summary>
        /// These counts are plain ints that default to 0 when omitted, and this file places no
        /// limit on their range.
        /// </summary>
        [ConfigurationProperty("NumCharsDeleteLeft", IsRequired = false, DefaultValue = 0)]
        public int NumCharsDeleteLeft
        {
            get
            {
                return (int)this["NumCharsDeleteLeft"];
            }
            set
            {
                this["NumCharsDeleteLeft"] = value;
            }
        }

        [ConfigurationProperty("NumCharsDeleteRight", IsRequired = false, DefaultValue = 0)]
        public int NumCharsDeleteRight
        {
            get
            {
                return (int)this["NumCharsDeleteRight"];
            }
            set
            {
                this["NumCharsDeleteRight"] = value;
            }
        }

        /// <summary>
        /// The appended texts are optional, and omitting them gives the empty-string default
        /// declared here.
        /// </summary>
        [ConfigurationProperty("AppendToLeft", IsRequired = false, DefaultValue = "")]
        public string AppendToLeft
        {
            get
            {
                return (string)this["AppendToLeft"];
            }
            set
            {
                this["AppendToLeft"] = value;
            }
        }

        [ConfigurationProperty("AppendToRight", IsRequired = false, DefaultValue = "")]
        public string AppendToRight
        {
            get
            {
                return (string)this["AppendToRight"];
            }
            set
            {
                this["AppendToRight"] = value;
            }
        }
    }
}
