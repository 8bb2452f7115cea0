/*
 * Binds the application's shared settings to the input controls on the configuration page, and
 * passes the notifications checkbox state to the global message handler. Setup walks every setting
 * held by the app state singleton and gives each one whose ID this page knows to its matching
 * control. It relies on the XAML-named controls that the constructor creates, so it must run after
 * construction.
 */
using System.Windows;
using System.Windows.Controls;
using IGCSClient.Classes;

namespace IGCSClient.GameSpecific.Controls {

    /// <summary>
    /// Interaction logic for ConfigurationPage.xaml
    /// </summary>
    public partial class ConfigurationPage : UserControl {

        /// <summary>
        /// InitializeComponent creates the named input controls from the XAML, so Setup can only
        /// bind settings after this constructor has run.
        /// </summary>
        public ConfigurationPage() {
            InitializeComponent();
        }
        
        internal void Setup() {

            // The settings collection is shared app state that other pages also read; this page
            // takes only the IDs it has controls for.
            var settings = AppStateSingleton.Instance().Settings;
            foreach (var setting in settings) {
                // Cases match by ID value, not position, so their order has no effect; for
                // example, ID 101 binds the mouse sensitivity control even though it sits between
                // 7 and 14.
                switch (setting.ID) {

                    case 0: //fast speed multiplier
                        setting.Setup(this._fastMovementInput);
                        break;

                    case 1: //slow speed multiplier
                        setting.Setup(this._slowMovementInput);
                        break;

                    case 2: //up speed multiplier
                        setting.Setup(this._upMovementInput);
                        break;

                    case 3: //movement speed multiplier
                        setting.Setup(this._movementSpeedInput);
                        break;

                    case 4: //camera control device
                        setting.Setup(this._cameraControlDeviceInput);
                        break;

                    case 5: //camera rotation speed multiplier
                        setting.Setup(this._rotationSpeedInput);
                        break;

                    case 6: //invert Y
                        setting.Setup(this._invertYInput);
                        break;

                    case 7: //zooming speed
                        setting.Setup(this._fovSpeedInput);
                        break;

                    case 101: //mouse sensitivity factor
                        setting.Setup(this._mouseSensitivityFactorInput);
                        break;

                    case 14: //console key
                        setting.Setup(this._consoleKeyInput);
                        break;

                    case 17: //block focus lost
                        setting.Setup(this._blockFocusLostInput);
                        break;

                    case 102: //interpolation factor movement
                        setting.Setup(this._interpolationFactorMovementInput);
                        break;

                    case 103: //interpolation factor rotation
                        setting.Setup(this._interpolationFactorRotationInput);
                        break;

                    case 104: //interpolation factor fov
                        setting.Setup(this._interpolationFactorFoVInput);
                        break;

                    case 22: //slomo type
                        setting.Setup(this._slomoTypeInput);
                        break;

                    case 23: //use engine default
                        setting.Setup(this._useEngineDefaultForSlomoMinInput);
                        break;

                    case 26: //use gameplaystatics to determine world paused state
                        setting.Setup(this._useGameplayStaticsForUWorldIsPausedInput);
                        break;

                    case 25: //aspect ratio axis constraint
                        setting.Setup(this._aspectRatioAxisConstraintInput);
                        break;

                    case 105: //shake frequency movement
                        setting.Setup(this._shakeFrequencyMovementInput);
                        break;

                    case 108: //shake frequency rotation
                        setting.Setup(this._shakeFrequencyRotationInput);
                        break;

                    case 106: //shake movement strength
                        setting.Setup(this._shakeMovementStrengthInput);
                        break;

                    case 107: //shake rotation strength
                        setting.Setup(this._shakeRotationStrengthInput);
                        break;

                    // IDs with no control on this page are left unbound here, for example 12 or
                    // 13, which the misc adjustments page binds.
                    default:
                        break;

                }
            }

        }

        /// <summary>
        /// IsChecked is a nullable bool, so an indeterminate checkbox counts as false; the flag is
        /// set on the shared message handler singleton rather than stored on this page.
        /// </summary>
        private void _displayNotificationsCheckBox_CheckedChanged(object sender, RoutedEventArgs e) {
            MessageHandlerSingleton.Instance().DisplayNotifications = this._displayNotificationsCheckBox.IsChecked.GetValueOrDefault();
        }

    }

}
