using System;
using System.Collections.Generic;
using IGCSClient.GameSpecific.Classes;

namespace IGCSClient.Classes {

    /// <summary>
    /// The client's state: its settings, the functionalities' states, the connected game and the
    /// hotkey requests that the game sends.
    /// </summary>
    public class AppStateSingleton {

        private static readonly AppStateSingleton _instance = new AppStateSingleton();

        /// <summary>
        /// Returns the one instance.
        /// </summary>
        public static AppStateSingleton Instance() {
            return _instance;
        }

        /// <summary>Raised when the game asks to switch the game speed override on or off.</summary>
        public event EventHandler TimeDilationEnableToggleRequested;

        /// <summary>Raised when the game asks to lower the game speed.</summary>
        public event EventHandler TimeDilationValueDecreaseRequested;

        /// <summary>Raised when the game asks to raise the game speed.</summary>
        public event EventHandler TimeDilationValueIncreaseRequested;

        /// <summary>Raised when the game asks to switch the NPC speed override on or off.</summary>
        public event EventHandler NpcTimeDilationEnableToggleRequested;

        /// <summary>Raised when the game asks to lower the NPC speed.</summary>
        public event EventHandler NpcTimeDilationValueDecreaseRequested;

        /// <summary>Raised when the game asks to raise the NPC speed.</summary>
        public event EventHandler NpcTimeDilationValueIncreaseRequested;

        /// <summary>
        /// Every setting of the client, each bound by the page that shows it.
        /// </summary>
        public List<ISetting> Settings { get; } = new List<ISetting> {
            new Setting<float>(0, "Fast movement multiplier", 5f, 1, 50),
            new Setting<float>(1, "Slow movement multiplier", 0.2f, 0.01, 1),
            new Setting<float>(2, "Up movement multiplier", 1f, 0.1, 10),
            new Setting<float>(3, "Movement speed", 1f, 0.1, 10),
            new Setting<int>(4, "Camera control device", 0, items: new[] { "Keyboard and mouse", "Gamepad", "Both" }),
            new Setting<float>(5, "Rotation speed", 1f, 0.1, 10),
            new Setting<bool>(6, "Invert Y", false),
            new Setting<float>(7, "Zoom speed", 1f, 0.1, 10),
            new Setting<float>(101, "Mouse sensitivity factor", 1f, 0.1, 5),
            new Setting<int>(14, "Console key", 0, items: new[] { "Tilde", "F10", "Insert" }),
            new Setting<int>(17, "Block focus lost", 0, items: new[] { "Off", "On" }),
            new Setting<float>(102, "Movement interpolation factor", 0.5f, 0.01, 1),
            new Setting<float>(103, "Rotation interpolation factor", 0.5f, 0.01, 1),
            new Setting<float>(104, "FoV interpolation factor", 0.5f, 0.01, 1),
            new Setting<int>(22, "Slomo type", 0, items: new[] { "Global time dilation", "World time dilation" }),
            new Setting<bool>(23, "Use engine default for slomo minimum", false),
            new Setting<bool>(26, "Use gameplay statics for the world's paused state", false),
            new Setting<int>(25, "Aspect ratio axis constraint", 0, items: new[] { "Maintain Y FOV", "Maintain X FOV", "Major axis FOV" }),
            new Setting<float>(105, "Movement shake frequency", 1f, 0, 10),
            new Setting<float>(108, "Rotation shake frequency", 1f, 0, 10),
            new Setting<float>(106, "Movement shake strength", 0f, 0, 10),
            new Setting<float>(107, "Rotation shake strength", 0f, 0, 10),
            new Setting<bool>(12, "Override game speed", false),
            new Setting<float>(13, "Game speed", 1f, 0.01, 5),
            new Setting<bool>(11, "Invulnerable", false),
            new Setting<bool>(15, "Override player size", false),
            new Setting<float>(16, "Player size", 1f, 0.1, 10),
            new Setting<bool>(18, "Override scene light intensity", false),
            new Setting<float>(19, "Scene light intensity", 1f, 0, 10),
            new Setting<bool>(20, "Override NPC speed", false),
            new Setting<float>(21, "NPC speed", 1f, 0.01, 5),
            new Setting<bool>(24, "Player visible", true),
        };

        /// <summary>
        /// The states of the functionalities whose availability the game reports.
        /// </summary>
        public List<FunctionalityState> FunctionalityStates { get; } = new List<FunctionalityState> {
            new FunctionalityState((int)FunctionalityStatesEnum.SLOMO),
        };

        /// <summary>
        /// The name of the connected game, as it said it.
        /// </summary>
        public string ConnectedGame { get; set; }

        /// <summary>
        /// Raises the event whose name is the action's name followed by Requested. Other names are
        /// ignored.
        /// </summary>
        internal void RaiseActionRequested(string action) {
            EventHandler handler = action switch {
                "TimeDilationEnableToggle" => this.TimeDilationEnableToggleRequested,
                "TimeDilationValueDecrease" => this.TimeDilationValueDecreaseRequested,
                "TimeDilationValueIncrease" => this.TimeDilationValueIncreaseRequested,
                "NpcTimeDilationEnableToggle" => this.NpcTimeDilationEnableToggleRequested,
                "NpcTimeDilationValueDecrease" => this.NpcTimeDilationValueDecreaseRequested,
                "NpcTimeDilationValueIncrease" => this.NpcTimeDilationValueIncreaseRequested,
                _ => null
            };
            handler?.Invoke(this, EventArgs.Empty);
        }

    }

}
