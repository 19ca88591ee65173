using System.Collections.Generic;
using System.ComponentModel;

namespace MVVM.Framework
{
    /// <summary>
    /// Holds one field of a model. A new DataValue is announced by the wrapper itself and by its owner, under the name
    /// of the owner's property that holds this wrapper.
    /// </summary>
    public class DataWrapper<T> : INPCBase
    {
        private readonly BaseEditableValidatingModel _parent;
        private readonly PropertyChangedEventArgs _parentPropertyChangeArgs;
        private T _dataValue;

        public DataWrapper(BaseEditableValidatingModel parent, PropertyChangedEventArgs parentPropertyChangeArgs)
        {
            _parent = parent;
            _parentPropertyChangeArgs = parentPropertyChangeArgs;
        }

        public T DataValue
        {
            get { return _dataValue; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(_dataValue, value))
                    return;
                _dataValue = value;
                RaisePropertyChanged("DataValue");
                if (_parent != null)
                    _parent.NotifyPropertyChanged(_parentPropertyChangeArgs);
            }
        }
    }
}
