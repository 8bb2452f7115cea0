using System.Windows;

namespace IGCSClient {

    /// <summary>
    /// The client; it opens the main window at start.
    /// </summary>
    public partial class App : Application {
    }

}
