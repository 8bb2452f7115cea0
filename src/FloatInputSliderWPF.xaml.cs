using System.Windows.Controls;

namespace IGCSClient.Controls {

    /// <summary>
    /// A slider over the range of the float setting bound to it, with its label and value.
    /// </summary>
    public partial class FloatInputSliderWPF : UserControl {

        /// <summary>
        /// Creates the control; it is bound to a setting by the setting's Setup.
        /// </summary>
        public FloatInputSliderWPF() {
            InitializeComponent();
        }

    }

}
