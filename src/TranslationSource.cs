/*
 * Singleton that serves localized strings from the project resources for the chosen culture and
 * notifies bindings when that culture changes.
 */
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace EvveRen
{
    public class TranslationSource : INotifyPropertyChanged
    {
        private readonly ResourceManager resManager = Properties.Resources.ResourceManager;

        private static readonly TranslationSource instance = new TranslationSource();

        public static TranslationSource Instance => instance;

        /// <summary>
        /// Until CurrentCulture is set, currentCulture is null, and ResourceManager then uses the
        /// thread's current UI culture.
        /// </summary>
        public string this[string key] => resManager.GetString(key, currentCulture);

        private CultureInfo currentCulture;
        public CultureInfo CurrentCulture
        {
            get => currentCulture;
            set
            {
                if (currentCulture != value)
                {  
                    currentCulture = value;
                    var handler = PropertyChanged;
                    // An empty property name means all properties changed, so WPF re-reads every
                    // indexer binding.
                    handler?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
