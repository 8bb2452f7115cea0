/*
 * Hosts the miscellaneous game adjustments. It binds the shared settings for game speed, NPC
 * speed, player size, scene light and player overrides to their controls, and it adds any
 * game-specific panel the factory provides. Setup also subscribes the page to the time dilation
 * requests raised on the app state singleton and to changes of the slomo functionality state. As a
 * result, the increase, decrease and toggle handlers only act once Setup has run, and they work by
 * changing the same controls the settings are bound to.
 */
using IGCSClient.Classes;
using IGCSClient.GameSpecific.Classes;
using IGCSClient.GameSpecific.FeaturesPerGame;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace IGCSClient.GameSpecific.Controls {
    /// <summary>
    /// Interaction logic for MiscAdjustmentsPage.xaml
    /// </summary>
    public partial class MiscAdjustmentsPage : UserControl {

        public MiscAdjustmentsPage() {
            InitializeComponent();
        }

        //Check if the connected game is supported to enable its game specific Controls
        internal void EnableGameSpecificControls() {

            // A null result means there is no game-specific panel, and then nothing is added; each
            // non-null call adds another child to the custom settings area.
            UserControl gameSpecific = GameSpecificGuiControlFactory.InstantiateGameSpecificGui();

            if (gameSpecific != null) {
                _customGameSettingsUI.Children.Add(gameSpecific);
            }

        }

        internal void Setup() {

            var settings = AppStateSingleton.Instance().Settings;
            foreach (var setting in settings) {
                switch (setting.ID) {

                    // Each switchable override uses two settings: the enable ID binds to the
                    // control's inner on/off switch, and the next ID binds to the control itself
                    // for its value.
                    case 12: //game speed enable
                        setting.Setup(_gameSpeedInput._onOffSwitch);
                        break;

                    case 13: //game speed
                        setting.Setup(_gameSpeedInput);
                        break;

                    case 11: //invulnerable
                        setting.Setup(_invulnerableInput);
                        break;

                    case 15: //size enable
                        setting.Setup(_playerSizeInput._onOffSwitch);
                        break;

                    case 16: //playerSize
                        setting.Setup(_playerSizeInput);
                        break;

                    case 18: // scene light intensity override enable
                        setting.Setup(_sceneLightIntensityInput._onOffSwitch);
                        break;

                    case 19: //scene light intensity override
                        setting.Setup(_sceneLightIntensityInput);
                        break;

                    case 20: //npc speed override enable
                        setting.Setup(_npcSpeedInput._onOffSwitch);
                        break;

                    case 21: //npc speed override
                        setting.Setup(_npcSpeedInput);
                        break;

                    case 24: //player visibility
                        setting.Setup(_playerVisibilityInput);
                        break;

                    default:
                        break;
                }
            }

            var funcStates = AppStateSingleton.Instance().FunctionalityStates;
            // FirstOrDefault yields null when no functionality state carries the slomo ID; in that
            // case this page never changes the game speed control's enabled state.
            var slomoFunc = funcStates.FirstOrDefault(f => f.ID == (int)FunctionalityStatesEnum.SLOMO);
            if (slomoFunc != null) {
                slomoFunc.PropertyChanged += SlomoPauseFunctionality_PropertyChanged;
            }

            AppStateSingleton.Instance().TimeDilationEnableToggleRequested += MiscAdjustmentsPage_TimeDilationEnableToggleRequested;
            AppStateSingleton.Instance().TimeDilationValueDecreaseRequested += MiscAdjustmentsPage_TimeDilationValueDecreaseRequested;
            AppStateSingleton.Instance().TimeDilationValueIncreaseRequested += MiscAdjustmentsPage_TimeDilationValueIncreaseRequested;

            AppStateSingleton.Instance().NpcTimeDilationEnableToggleRequested += MiscAdjustmentsPage_NpcTimeDilationEnableToggleRequested;
            AppStateSingleton.Instance().NpcTimeDilationValueDecreaseRequested += MiscAdjustmentsPage_NpcTimeDilationValueDecreaseRequested;
            AppStateSingleton.Instance().NpcTimeDilationValueIncreaseRequested += MiscAdjustmentsPage_NpcTimeDilationValueIncreaseRequested;

        }

        private void MiscAdjustmentsPage_TimeDilationValueIncreaseRequested(object sender, EventArgs e) {

            // Increase and decrease requests are ignored while the game speed override switch is
            // off, so the value only moves while the override is active.
            if (!this._gameSpeedInput._onOffSwitch.Value) {
                return;
            }

            this._gameSpeedInput.Value += ConstantsEnums.GameSpeedIncreaseDecreaseDelta;

        }

        private void MiscAdjustmentsPage_TimeDilationValueDecreaseRequested(object sender, EventArgs e) {

            if (!this._gameSpeedInput._onOffSwitch.Value) {
                return;
            }

            this._gameSpeedInput.Value -= ConstantsEnums.GameSpeedIncreaseDecreaseDelta;

        }

        private void MiscAdjustmentsPage_TimeDilationEnableToggleRequested(object sender, EventArgs e) {

            // The switch is flipped first and read again for the message, so the notification
            // reports the new state: a switch that was off logs "enabled".
            this._gameSpeedInput._onOffSwitch.Value = !this._gameSpeedInput._onOffSwitch.Value;

            MessageHandlerSingleton.Instance().LogNotification("Game speed override " + (this._gameSpeedInput._onOffSwitch.Value ? "enabled" : "disabled"));

        }

        /// <summary>
        /// Runs for every property change of the slomo state, since PropertyName is not checked,
        /// and copies its IsAvailable flag onto whether the game speed control can be used.
        /// </summary>
        private void SlomoPauseFunctionality_PropertyChanged(object sender, PropertyChangedEventArgs e) {

            var functionality = sender as FunctionalityState;
            if (functionality == null) {
                return;
            }

            // CheckAccess sets the flag directly when already on the control's dispatcher thread;
            // otherwise Dispatcher.Invoke runs the same assignment on that thread and waits for
            // it.
            if (this.CheckAccess()) {
                this._gameSpeedInput.IsEnabled = functionality.IsAvailable;
            } else {
                this.Dispatcher?.Invoke(() => this._gameSpeedInput.IsEnabled = functionality.IsAvailable);
            }

        }

        private void MiscAdjustmentsPage_NpcTimeDilationValueIncreaseRequested(object sender, EventArgs e) {

            if (!this._npcSpeedInput._onOffSwitch.Value) {
                return;
            }

            // NPC speed moves in fixed float steps of 0.05, so from 1.0 one increase gives 1.05
            // and two decreases give 0.9, give or take float rounding. As with game speed, the
            // increase and decrease handlers do nothing while the NPC override is off.
            this._npcSpeedInput.Value += 0.05f;

        }

        private void MiscAdjustmentsPage_NpcTimeDilationValueDecreaseRequested(object sender, EventArgs e) {

            if (!this._npcSpeedInput._onOffSwitch.Value) {
                return;
            }

            this._npcSpeedInput.Value -= 0.05f;

        }

        private void MiscAdjustmentsPage_NpcTimeDilationEnableToggleRequested(object sender, EventArgs e) {

            // Works like the game speed toggle: the NPC switch is flipped, then read again so the
            // log shows the new state.
            this._npcSpeedInput._onOffSwitch.Value = !this._npcSpeedInput._onOffSwitch.Value;

            MessageHandlerSingleton.Instance().LogNotification("Npc speed override " + (this._npcSpeedInput._onOffSwitch.Value ? "enabled" : "disabled"));

        }
    }

}
