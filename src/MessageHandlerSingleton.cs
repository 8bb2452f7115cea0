using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace IGCSClient.Classes {

    /// <summary>
    /// The link to the game: a named pipe that the client serves, over which both sides exchange
    /// text lines, one message a line.
    /// </summary>
    public class MessageHandlerSingleton {

        private static readonly MessageHandlerSingleton _instance = new MessageHandlerSingleton();

        private NamedPipeServerStream _pipe;
        private StreamReader _reader;
        private StreamWriter _writer;

        /// <summary>
        /// Returns the one instance.
        /// </summary>
        public static MessageHandlerSingleton Instance() {
            return _instance;
        }

        /// <summary>
        /// Whether notifications are sent to the game; off at start.
        /// </summary>
        public bool DisplayNotifications { get; set; }

        /// <summary>
        /// Waits for the game to connect, reads its name and sends it every setting.
        /// </summary>
        public async Task ConnectAsync() {
            this._pipe = new NamedPipeServerStream(ConstantsEnums.PipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            await this._pipe.WaitForConnectionAsync();
            this._reader = new StreamReader(this._pipe);
            var line = await this._reader.ReadLineAsync();
            // The game's first line is "game <name>".
            AppStateSingleton.Instance().ConnectedGame = line?.Substring("game ".Length);
            this._writer = new StreamWriter(this._pipe) { AutoFlush = true };
            foreach (var setting in AppStateSingleton.Instance().Settings) {
                this.SendSetting(setting);
            }
        }

        /// <summary>
        /// Handles the game's lines until it disconnects, then closes the pipe.
        /// </summary>
        public async Task HandleMessagesAsync() {
            string line;
            while ((line = await this._reader.ReadLineAsync()) != null) {
                var parts = line.Split(' ');
                if (parts.Length == 3 && parts[0] == "available" && bool.TryParse(parts[2], out var isAvailable)) {
                    foreach (var state in AppStateSingleton.Instance().FunctionalityStates) {
                        if (state.ID.ToString() == parts[1]) {
                            state.IsAvailable = isAvailable;
                        }
                    }
                } else if (parts.Length == 2 && parts[0] == "action") {
                    AppStateSingleton.Instance().RaiseActionRequested(parts[1]);
                }
            }
            this._writer = null;
            this._pipe.Dispose();
        }

        /// <summary>
        /// Sends the text to the game as a notification, while DisplayNotifications is on.
        /// </summary>
        public void LogNotification(string text) {
            if (this.DisplayNotifications) {
                this.Send("notification " + text);
            }
        }

        /// <summary>
        /// Sends the setting's ID and value to the game.
        /// </summary>
        internal void SendSetting(ISetting setting) {
            this.Send("setting " + setting.ID + " " + setting.ValueAsString);
        }

        /// <summary>
        /// Sends a line while a game is connected.
        /// </summary>
        private void Send(string line) {
            this._writer?.WriteLine(line);
        }

    }

}
