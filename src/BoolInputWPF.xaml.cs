using System.Windows.Controls;

namespace IGCSClient.Controls {

    /// <summary>
    /// A check box that shows and changes the bool setting bound to it.
    /// </summary>
    public partial class BoolInputWPF : UserControl {

        /// <summary>
        /// Creates the control; it is bound to a setting by the setting's Setup.
        /// </summary>
        public BoolInputWPF() {
            InitializeComponent();
        }

        /// <summary>
        /// Whether the check box is checked; setting it changes the bound setting too.
        /// </summary>
        public bool Value {
            get { return this._checkBox.IsChecked.GetValueOrDefault(); }
            set { this._checkBox.IsChecked = value; }
        }

    }

}
