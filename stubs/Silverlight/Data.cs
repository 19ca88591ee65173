// Stand-in for the Silverlight runtime's data binding: a path with dots from the DataContext or a named element,
// following INotifyPropertyChanged on each step, and two-way bindings writing back to their source.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Markup;

namespace System.Windows.Data
{
    /// <summary>
    /// There is no OneTime here, which Silverlight's BindingMode has; as there, a Mode left unset
    /// gives OneWay.
    /// </summary>
    public enum BindingMode { OneWay, TwoWay }

    public class Binding
    {
        public Binding()
        {
        }

        public Binding(string path)
        {
            Path = path;
        }

        /// <summary>
        /// Path is a string of property names split on dots, where Silverlight's Binding.Path is a
        /// PropertyPath. This Binding also has no Source, RelativeSource or Converter, so a binding
        /// reads only from the DataContext or from an ElementName.
        /// </summary>
        public string Path { get; set; }
        public BindingMode Mode { get; set; }
        public string ElementName { get; set; }
    }

    internal class BindingExpression
    {
        private readonly FrameworkElement _target;
        private readonly DependencyProperty _property;
        private readonly Binding _binding;
        private readonly List<INotifyPropertyChanged> _watched = new List<INotifyPropertyChanged>();
        private object _leafSource;
        private PropertyInfo _leafProperty;
        private bool _updating;

        internal BindingExpression(FrameworkElement target, DependencyProperty property, Binding binding)
        {
            _target = target;
            _property = property;
            _binding = binding;
        }

        /// <summary>
        /// Walks the path again from the source and hands the value found to the target.
        /// </summary>
        internal void Refresh()
        {
            foreach (INotifyPropertyChanged watched in _watched)
                watched.PropertyChanged -= SourceChanged;
            _watched.Clear();
            _leafSource = null;
            _leafProperty = null;

            object current = _binding.ElementName != null ? _target.FindName(_binding.ElementName) : _target.DataContext;
            string[] steps = string.IsNullOrEmpty(_binding.Path) || _binding.Path == "." ? new string[0] : _binding.Path.Split('.');
            for (int i = 0; i < steps.Length && current != null; i++)
            {
                var notifying = current as INotifyPropertyChanged;
                if (notifying != null)
                {
                    notifying.PropertyChanged += SourceChanged;
                    _watched.Add(notifying);
                }
                PropertyInfo property = current.GetType().GetProperty(steps[i]);
                if (property == null)
                {
                    current = null;
                    break;
                }
                _leafSource = current;
                _leafProperty = property;
                current = property.GetValue(current, null);
            }

            _updating = true;
            try
            {
                _target.SetValueCore(_property, current == null ? _property.DefaultValue : ValueConverter.Convert(current, _property.PropertyType));
            }
            finally
            {
                _updating = false;
            }
        }

        internal void UpdateSource(object value)
        {
            // Every SetValue on a bound property calls this, so a two-way source is written at
            // once. Silverlight, by default, writes TextBox.Text back only when the box loses
            // focus.
            if (_updating || _binding.Mode != BindingMode.TwoWay || _leafProperty == null || !_leafProperty.CanWrite)
                return;
            _leafProperty.SetValue(_leafSource, ValueConverter.Convert(value, _leafProperty.PropertyType), null);
        }

        private void SourceChanged(object sender, PropertyChangedEventArgs e)
        {
            Refresh();
        }
    }
}

namespace System.Windows.Markup
{
    /// <summary>
    /// Turns bound values and XAML attribute text into the type that a property takes.
    /// </summary>
    internal static class ValueConverter
    {
        internal static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
                type = underlying;
            if (type == typeof(string))
                return System.Convert.ToString(value, CultureInfo.InvariantCulture);
            var text = value as string;
            if (text != null)
                return FromString(text, type);
            if (type.IsEnum)
                return Enum.ToObject(type, value);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static object FromString(string text, Type type)
        {
            if (type == typeof(object))
                return text;
            if (type.IsEnum)
                return Enum.Parse(type, text, true);
            if (type == typeof(System.Windows.Media.Color))
                return ParseColor(text);
            if (type == typeof(System.Windows.Media.Brush))
                return new System.Windows.Media.SolidColorBrush(ParseColor(text));
            if (type == typeof(Uri))
                return new Uri(text, UriKind.RelativeOrAbsolute);
            if (type == typeof(Thickness))
            {
                double[] parts = Array.ConvertAll(text.Split(','), p => double.Parse(p, CultureInfo.InvariantCulture));
                return parts.Length == 4 ? new Thickness(parts[0], parts[1], parts[2], parts[3])
                    : parts.Length == 2 ? new Thickness(parts[0], parts[1], parts[0], parts[1])
                    : new Thickness(parts[0], parts[0], parts[0], parts[0]);
            }
            if (type == typeof(GridLength))
            {
                if (text == "Auto")
                    return new GridLength(1, GridUnitType.Auto);
                if (text.EndsWith("*"))
                    return new GridLength(text == "*" ? 1 : double.Parse(text.TrimEnd('*'), CultureInfo.InvariantCulture), GridUnitType.Star);
                return new GridLength(double.Parse(text, CultureInfo.InvariantCulture), GridUnitType.Pixel);
            }
            if (type == typeof(double) && text == "Auto")
                return double.NaN;
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "#AARRGGBB", "#RRGGBB" or the name of one of Colors' members.
        /// </summary>
        private static System.Windows.Media.Color ParseColor(string text)
        {
            if (!text.StartsWith("#"))
                return (System.Windows.Media.Color)typeof(System.Windows.Media.Colors).GetProperty(text).GetValue(null, null);
            uint argb = uint.Parse(text.Substring(1), NumberStyles.HexNumber);
            if (text.Length == 7)
                argb |= 0xFF000000;
            return System.Windows.Media.Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }
    }
}
