using System.Windows;
using IGCSClient.Classes;

namespace IGCSClient {

    /// <summary>
    /// The client's window: a tab for each page.
    /// </summary>
    public partial class MainWindow : Window {

        /// <summary>
        /// Creates the window and its pages.
        /// </summary>
        public MainWindow() {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the pages to the settings, waits for the game, then handles its lines on the UI
        /// thread until it disconnects.
        /// </summary>
        private async void MainWindow_Loaded(object sender, RoutedEventArgs e) {
            this._configurationPage.Setup();
            this._miscAdjustmentsPage.Setup();
            await MessageHandlerSingleton.Instance().ConnectAsync();
            this._miscAdjustmentsPage.EnableGameSpecificControls();
            await MessageHandlerSingleton.Instance().HandleMessagesAsync();
        }

    }

}
