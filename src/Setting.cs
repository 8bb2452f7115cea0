using System;
using System.Globalization;
using System.Windows;

namespace IGCSClient.Classes {

    /// <summary>
    /// A setting with a value of type T, which its bound input control shows and changes. Each
    /// change is sent to the game.
    /// </summary>
    public class Setting<T> : ISetting {

        private T _value;

        /// <summary>
        /// Creates the setting with its default value, and its range or the items of a drop-down.
        /// </summary>
        public Setting(int id, string label, T value, double minimum = 0, double maximum = 0, string[] items = null) {
            this.ID = id;
            this.Label = label;
            this._value = value;
            this.Minimum = minimum;
            this.Maximum = maximum;
            this.Items = items;
        }

        /// <inheritdoc/>
        public int ID { get; }

        /// <summary>
        /// The label that the input control shows.
        /// </summary>
        public string Label { get; }

        /// <summary>
        /// The lowest value of a slider.
        /// </summary>
        public double Minimum { get; }

        /// <summary>
        /// The highest value of a slider.
        /// </summary>
        public double Maximum { get; }

        /// <summary>
        /// The items of a drop-down, whose value is the selected index.
        /// </summary>
        public string[] Items { get; }

        /// <summary>
        /// The value, which the bound input control sets.
        /// </summary>
        public T Value {
            get { return this._value; }
            set {
                this._value = value;
                MessageHandlerSingleton.Instance().SendSetting(this);
            }
        }

        /// <inheritdoc/>
        public string ValueAsString {
            get { return Convert.ToString(this._value, CultureInfo.InvariantCulture); }
        }

        /// <inheritdoc/>
        public void Setup(FrameworkElement control) {
            control.DataContext = this;
        }

    }

}
