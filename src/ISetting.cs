using System.Windows;

namespace IGCSClient.Classes {

    /// <summary>
    /// A setting of the client, whatever the type of its value.
    /// </summary>
    public interface ISetting {

        /// <summary>
        /// The ID under which the game knows the setting.
        /// </summary>
        int ID { get; }

        /// <summary>
        /// The value as it is sent to the game, in the invariant culture.
        /// </summary>
        string ValueAsString { get; }

        /// <summary>
        /// Binds the setting to the given input control.
        /// </summary>
        void Setup(FrameworkElement control);

    }

}
