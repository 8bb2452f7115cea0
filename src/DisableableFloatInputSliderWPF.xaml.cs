using System.Windows.Controls;

namespace IGCSClient.Controls {

    /// <summary>
    /// A float slider with an on/off switch. The switch is bound to the "enable" setting, and the
    /// control to the value setting.
    /// </summary>
    public partial class DisableableFloatInputSliderWPF : UserControl {

        /// <summary>
        /// Creates the control; it is bound to its settings by their Setup.
        /// </summary>
        public DisableableFloatInputSliderWPF() {
            InitializeComponent();
        }

        /// <summary>
        /// The slider's value; setting it changes the bound setting too, within the slider's range.
        /// </summary>
        public float Value {
            get { return (float)this._sliderInput._slider.Value; }
            set { this._sliderInput._slider.Value = value; }
        }

    }

}
