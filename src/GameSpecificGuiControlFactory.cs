using System;
using System.Windows.Controls;
using IGCSClient.Classes;

namespace IGCSClient.GameSpecific.FeaturesPerGame {

    /// <summary>
    /// Creates the game-specific UI of the connected game.
    /// </summary>
    public static class GameSpecificGuiControlFactory {

        /// <summary>
        /// Creates the UserControl named after the connected game followed by Gui, in this
        /// namespace, or returns null when there is none.
        /// </summary>
        public static UserControl InstantiateGameSpecificGui() {
            var type = typeof(GameSpecificGuiControlFactory).Assembly.GetType(typeof(GameSpecificGuiControlFactory).Namespace + "." + AppStateSingleton.Instance().ConnectedGame + "Gui");
            return type == null ? null : (UserControl)Activator.CreateInstance(type);
        }

    }

}
