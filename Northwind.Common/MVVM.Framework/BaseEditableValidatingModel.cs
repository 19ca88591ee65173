using System.Collections.Generic;
using System.ComponentModel;

namespace MVVM.Framework
{
    /// <summary>
    /// Base of the models whose fields are DataWrappers; a wrapper announces its value changes through its owner.
    /// </summary>
    public class BaseEditableValidatingModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The model's DataWrapper properties, read once the constructor has made them all.
        /// </summary>
        public List<INotifyPropertyChanged> CachedListOfDataWrappers { get; set; }

        public void NotifyPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, args);
        }

        public void NotifyPropertyChanged(string propertyName)
        {
            NotifyPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
