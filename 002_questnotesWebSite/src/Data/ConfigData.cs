/*
 * Holds user settings (sound mute and volumes, effect sound and interval, detail display, focus,
 * tutorial and event flags, shortcuts and window placement) and persists them in
 * IsolatedStorageSettings. Load first copies scalar values from the whole object serialized under
 * the Config key, then reads each list from its own Config.<PropertyName> key. Only after that
 * does it subscribe: any PropertyChanged rewrites the whole object, and each list's
 * CollectionChanged rewrites only that list's key. Nothing is saved until Load has run, and every
 * call to Load adds its handlers again. A list is saved when its contents change, not when the
 * list property is replaced.
 */
namespace questnotesWebSite.Data
{
    using QuestNotesCommon.Model;
    using QuestNotesCommon.Utility;
    using questnotesWebSite;
    using questnotesWebSite.Extend;
    using questnotesWebSite.ServiceReference1;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.IO.IsolatedStorage;
    using System.Linq.Expressions;
    using System.Reactive.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Controls;
    using System.Xml.Serialization;
    using System.Windows.Threading;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media.Animation;

    public partial class ConfigData : StructuralObjectBase
    {
        /// <summary>
        /// Key of the whole-object entry, and the prefix of each per-list key, for example
        /// Config.ShortcutList.
        /// </summary>
        private const string ConfigDataStorageKey = "Config";
        private bool IsMuteSoundField;
        private double VolumeSoundField;
        private bool IsMuteField;
        private double VolumeField;
        private bool IsAllowShowDetailDataField;
        private bool IsAllowEffectSoundField;
        private int EffectIntervalField;
        [XmlIgnore]
        private ObservableCollection<string> ShortcutListField;
        [XmlIgnore]
        private ObservableCollection<string> TutorialSetField;
        [XmlIgnore]
        private ObservableCollection<WindowConfig> WindowLocationDictionaryField;
        private bool IsFocusedField;
        /// <summary>
        /// Nullable, so the constructor leaves it null, apart from true and false, until something
        /// assigns it.
        /// </summary>
        private bool? IsEnableTutorialField;
        private bool IsEventSkipField;
        private bool IsEventAutoField;

        /// <summary>
        /// Sets the defaults that stay when nothing is stored. These assignments raise
        /// PropertyChanged, but ConfigData_PropertyChanged is attached only in Load, so they do not
        /// trigger a save.
        /// </summary>
        public ConfigData()
        {
            this.IsFocused = true;
            this.IsMuteSound = false;
            this.VolumeSound = 0.7;
            this.IsMute = false;
            this.Volume = 0.5;
            this.IsAllowEffectSound = true;
            this.IsAllowShowDetailData = false;
            this.EffectInterval = 500;
            this.ShortcutList = new ObservableCollection<string>();
            this.TutorialSet = new ObservableCollection<string>();
            this.WindowConfigList = new ObservableCollection<WindowConfig>();
        }

        /// <summary>
        /// Every scalar setter call after Load serializes and writes the whole object again.
        /// </summary>
        private void ConfigData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.SaveConfig();
        }

        public void Load()
        {
            try
            {
                // With no main entry, the constructor defaults stay in place and only the list
                // keys below are read.
                if (IsolatedStorageSettings.ApplicationSettings.Contains(ConfigDataStorageKey))
                {
                    string save = IsolatedStorageSettings.ApplicationSettings[ConfigDataStorageKey].ToString();
                    // A null result leaves every current value as it was.
                    ConfigData config = SerializeUtility.Deserialize<ConfigData>(save);
                    if (config != null)
                    {
                        // WindowConfigList is not copied here; it comes only from its own key
                        // below.
                        this.TutorialSet = config.TutorialSet;
                        this.IsFocused = config.IsFocused;
                        this.IsMuteSound = config.IsMuteSound;
                        this.VolumeSound = config.VolumeSound;
                        this.IsMute = config.IsMute;
                        this.Volume = config.Volume;
                        this.IsAllowEffectSound = config.IsAllowEffectSound;
                        this.IsAllowShowDetailData = config.IsAllowShowDetailData;
                        this.EffectInterval = config.EffectInterval;
                        this.ShortcutList = config.ShortcutList;
                        this.IsEventSkip = config.IsEventSkip;
                        this.IsEnableTutorial = config.IsEnableTutorial;
                        this.IsEventAuto = config.IsEventAuto;
                    }
                }
                // The per-list keys override whatever the main entry held, and are read even when
                // there is no main entry. A missing or unreadable key gives an empty list.
                this.ShortcutList = this.LoadConfigList<string>(() => this.ShortcutList).ToObservableCollection<string>();
                this.TutorialSet = this.LoadConfigList<string>(() => this.TutorialSet).ToObservableCollection<string>();
                this.WindowConfigList = this.LoadConfigList<WindowConfig>(() => this.WindowConfigList).ToObservableCollection<WindowConfig>();
            }
            catch
            {
            }
            // This runs even after the try block fails, so changes made later are still saved. It
            // comes after all the loading assignments so that restoring values does not write them
            // straight back.
            this.PropertyChanged += new PropertyChangedEventHandler(this.ConfigData_PropertyChanged);
            ShortcutList.CollectionChanged += new NotifyCollectionChangedEventHandler(ShortcutList_CollectionChanged);
            TutorialSet.CollectionChanged += new NotifyCollectionChangedEventHandler(TutorialSet_CollectionChanged);
            WindowConfigList.CollectionChanged += new NotifyCollectionChangedEventHandler(WindowConfigList_CollectionChanged);
        }

        /// <summary>
        /// Stores the whole object serialized under Config and flushes the storage. Any exception
        /// is ignored, so a failed save leaves the previous entry in place.
        /// </summary>
        private void SaveConfig()
        {
            try
            {
                IsolatedStorageSettings.ApplicationSettings[ConfigDataStorageKey] = SerializeUtility.Serialize<ConfigData>(this);
                IsolatedStorageSettings.ApplicationSettings.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the list by reflection from propertyName. A name with no matching public property
        /// makes GetProperty return null, and the resulting exception is swallowed without saving.
        /// </summary>
        private void SaveConfigList<T>(string propertyName)
        {
            try
            {
                // For propertyName ShortcutList, the key is Config.ShortcutList.
                string key = string.Format("{0}.{1}", ConfigDataStorageKey, propertyName);
                // GetType is not virtual and returns the runtime type even when called through
                // base, so ConfigData's own properties are found.
                IEnumerable<T> source = base.GetType().GetProperty(propertyName).GetValue(this, null) as IEnumerable<T>;
                IsolatedStorageSettings.ApplicationSettings[key] = SerializeUtility.SerializeList<T>(source);
                IsolatedStorageSettings.ApplicationSettings.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// A missing key or any exception gives an empty list. Otherwise the result is whatever
        /// DeserializeList returns for the stored text.
        /// </summary>
        private IEnumerable<T> LoadConfigList<T>(string propertyName) where T: class
        {
            try
            {
                string key = string.Format("{0}.{1}", ConfigDataStorageKey, propertyName);
                if (IsolatedStorageSettings.ApplicationSettings.Contains(key))
                {
                    return SerializeUtility.DeserializeList<T>(IsolatedStorageSettings.ApplicationSettings[key].ToString());
                }
            }
            catch
            {
                return new List<T>();
            }
            return new List<T>();
        }

        /// <summary>
        /// The lambda is passed as an expression tree so ExtractPropertyName can take the property
        /// name for the key. Renaming a property therefore changes its key, and lists stored under
        /// the old name are no longer read.
        /// </summary>
        private void SaveConfigList<T>(Expression<Func<ObservableCollection<T>>> property)
        {
            this.SaveConfigList<T>(this.ExtractPropertyName(property));
        }

        private IEnumerable<T> LoadConfigList<T>(Expression<Func<ObservableCollection<T>>> property) where T : class
        {
            return this.LoadConfigList<T>(this.ExtractPropertyName(property));
        }

        /// <summary>
        /// Every add, remove or replace in ShortcutList rewrites that list's whole entry.
        /// </summary>
        private void ShortcutList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.SaveConfigList<string>(() => this.ShortcutList);
        }

        /// <summary>
        /// Same per-list save for TutorialSet.
        /// </summary>
        private void TutorialSet_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.SaveConfigList<string>(() => this.TutorialSet);
        }

        /// <summary>
        /// Same per-list save for WindowConfigList.
        /// </summary>
        private void WindowConfigList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.SaveConfigList<WindowConfig>(() => this.WindowConfigList);
        }

        /// <summary>
        /// Each scalar setter raises PropertyChanged on every assignment, even when the value is
        /// unchanged, so after Load each assignment causes a full save.
        /// </summary>
        public bool IsMuteSound
        {
            get
            {
                return IsMuteSoundField;
            }
            set
            {
                IsMuteSoundField = value;
                this.RaisePropertyChanged(() => IsMuteSound);
            }
        }

        public double VolumeSound
        {
            get
            {
                return VolumeSoundField;
            }
            set
            {
                VolumeSoundField = value;
                this.RaisePropertyChanged(() => VolumeSound);
            }
        }

        public bool IsMute
        {
            get
            {
                return IsMuteField;
            }
            set
            {
                IsMuteField = value;
                this.RaisePropertyChanged(() => IsMute);
            }
        }

        public double Volume
        {
            get
            {
                return VolumeField;
            }
            set
            {
                VolumeField = value;
                this.RaisePropertyChanged(() => Volume);
            }
        }

        public bool IsAllowShowDetailData
        {
            get
            {
                return IsAllowShowDetailDataField;
            }
            set
            {
                IsAllowShowDetailDataField = value;
                this.RaisePropertyChanged(() => IsAllowShowDetailData);
            }
        }

        public bool IsAllowEffectSound
        {
            get
            {
                return IsAllowEffectSoundField;
            }
            set
            {
                IsAllowEffectSoundField = value;
                this.RaisePropertyChanged(() => IsAllowEffectSound);
            }
        }

        public int EffectInterval
        {
            get
            {
                return EffectIntervalField;
            }
            set
            {
                EffectIntervalField = value;
                this.RaisePropertyChanged(() => EffectInterval);
            }
        }

        /// <summary>
        /// The list setters raise no notification and do not move the CollectionChanged handlers. A
        /// list assigned after Load is therefore not watched, and the replacement itself is not
        /// saved.
        /// </summary>
        public ObservableCollection<string> ShortcutList
        {
            get
            {
                return ShortcutListField;
            }
            set
            {
                ShortcutListField = value;
            }
        }

        public ObservableCollection<string> TutorialSet
        {
            get
            {
                return TutorialSetField;
            }
            set
            {
                TutorialSetField = value;
            }
        }

        public ObservableCollection<WindowConfig> WindowConfigList
        {
            get
            {
                return WindowLocationDictionaryField;
            }
            set
            {
                WindowLocationDictionaryField = value;
            }
        }

        public bool IsFocused
        {
            get
            {
                return IsFocusedField;
            }
            set
            {
                IsFocusedField = value;
                this.RaisePropertyChanged(() => IsFocused);
            }
        }

        public bool? IsEnableTutorial
        {
            get
            {
                return IsEnableTutorialField;
            }
            set
            {
                IsEnableTutorialField = value;
                this.RaisePropertyChanged(() => IsEnableTutorial);
            }
        }

        public bool IsEventSkip
        {
            get
            {
                return IsEventSkipField;
            }
            set
            {
                IsEventSkipField = value;
                this.RaisePropertyChanged(() => IsEventSkip);
            }
        }

        public bool IsEventAuto
        {
            get
            {
                return IsEventAutoField;
            }
            set
            {
                IsEventAutoField = value;
                this.RaisePropertyChanged(() => IsEventAuto);
            }
        }
    }
}
