using System.Windows.Controls;

namespace IGCSClient.Controls {

    /// <summary>
    /// A combo box of the items of the setting bound to it; the setting's value is the selected
    /// index.
    /// </summary>
    public partial class DropDownInputWPF : UserControl {

        /// <summary>
        /// Creates the control; it is bound to a setting by the setting's Setup.
        /// </summary>
        public DropDownInputWPF() {
            InitializeComponent();
        }

    }

}
