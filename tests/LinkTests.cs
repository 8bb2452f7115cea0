using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading.Tasks;
using IGCSClient.Classes;
using IGCSClient.GameSpecific.Classes;
using Xunit;

namespace IGCSClient.Tests {

    /// <summary>
    /// Plays the game over a real pipe, through MessageHandlerSingleton's two calls as the window
    /// makes them: one connection a test.
    /// </summary>
    public class LinkTests : IDisposable {

        private StreamReader _reader;
        private StreamWriter _writer;
        private NamedPipeClientStream _pipe;
        private Task _handling;

        /// <summary>
        /// Connects as the game with the given name, and returns the setting lines the client sent.
        /// </summary>
        private async Task<List<string>> ConnectAsync(string game) {
            var connecting = MessageHandlerSingleton.Instance().ConnectAsync();
            this._pipe = new NamedPipeClientStream(".", ConstantsEnums.PipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
            await this._pipe.ConnectAsync();
            this._reader = new StreamReader(this._pipe);
            this._writer = new StreamWriter(this._pipe) { AutoFlush = true };
            await this._writer.WriteLineAsync("game " + game);
            await connecting.WaitAsync(TimeSpan.FromSeconds(10));
            this._handling = MessageHandlerSingleton.Instance().HandleMessagesAsync();
            var lines = new List<string>();
            foreach (var setting in AppStateSingleton.Instance().Settings) {
                lines.Add(await this.ReadLineAsync());
            }
            return lines;
        }

        /// <summary>
        /// Sends the lines as the game, then disconnects and waits until the client has handled them.
        /// </summary>
        private async Task SendAndDisconnectAsync(params string[] lines) {
            foreach (var line in lines) {
                await this._writer.WriteLineAsync(line);
            }
            this._pipe.Dispose();
            await this._handling.WaitAsync(TimeSpan.FromSeconds(10));
        }

        /// <summary>
        /// Reads the client's next line, so that a line never sent fails the test instead of hanging it.
        /// </summary>
        private Task<string> ReadLineAsync() {
            return this._reader.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(10));
        }

        /// <summary>
        /// Disconnects the game where the test did not, so that the next test can connect.
        /// </summary>
        public void Dispose() {
            this._pipe?.Dispose();
            this._handling?.Wait(TimeSpan.FromSeconds(10));
        }

        [Fact]
        public async Task Connecting_HoldsTheGameAndSendsEverySetting() {
            var lines = await this.ConnectAsync("Stand In");

            Assert.Equal("Stand In", AppStateSingleton.Instance().ConnectedGame);
            Assert.Equal(AppStateSingleton.Instance().Settings.Select(s => "setting " + s.ID), lines.Select(l => l.Substring(0, l.LastIndexOf(' '))));
            Assert.Contains("setting 13 1", lines);
        }

        [Fact]
        public async Task SettingChange_SendsTheNewValueInTheInvariantCulture() {
            await this.ConnectAsync("Game");
            var playerSize = (Setting<float>)AppStateSingleton.Instance().Settings.Single(s => s.ID == 16);
            // The test's own async flow takes the culture, so no other test sees it.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            playerSize.Value = 1.5f;

            Assert.Equal("setting 16 1.5", await this.ReadLineAsync());
            await this.SendAndDisconnectAsync();
            // Once the game is gone nothing more is sent, and a change does not fail.
            playerSize.Value = 1f;
        }

        [Fact]
        public async Task Available_SetsTheFunctionalityStateAndRaisesPropertyChanged() {
            var slomo = AppStateSingleton.Instance().FunctionalityStates.Single(f => f.ID == (int)FunctionalityStatesEnum.SLOMO);
            var seen = new List<bool>();
            slomo.PropertyChanged += (sender, e) => seen.Add(slomo.IsAvailable);
            await this.ConnectAsync("Game");
            await this.SendAndDisconnectAsync("available 0 True", "available 0", "available 0 False", "available 0 maybe", "available 0 True");

            Assert.Equal(new[] { false, true }, seen);
        }

        [Fact]
        public async Task Action_RaisesTheMatchingEventAndNoOther() {
            var state = AppStateSingleton.Instance();
            var raised = new List<string>();
            state.TimeDilationEnableToggleRequested += (sender, e) => raised.Add("TimeDilationEnableToggle");
            state.TimeDilationValueIncreaseRequested += (sender, e) => raised.Add("TimeDilationValueIncrease");
            state.TimeDilationValueDecreaseRequested += (sender, e) => raised.Add("TimeDilationValueDecrease");
            state.NpcTimeDilationEnableToggleRequested += (sender, e) => raised.Add("NpcTimeDilationEnableToggle");
            state.NpcTimeDilationValueIncreaseRequested += (sender, e) => raised.Add("NpcTimeDilationValueIncrease");
            state.NpcTimeDilationValueDecreaseRequested += (sender, e) => raised.Add("NpcTimeDilationValueDecrease");
            await this.ConnectAsync("Game");
            await this.SendAndDisconnectAsync("action TimeDilationValueIncrease", "action Unknown", "action NpcTimeDilationEnableToggle");

            Assert.Equal(new[] { "TimeDilationValueIncrease", "NpcTimeDilationEnableToggle" }, raised);
        }

        [Fact]
        public async Task LogNotification_SendsOnlyWhileDisplayNotificationsIsOn() {
            var handler = MessageHandlerSingleton.Instance();
            await this.ConnectAsync("Game");
            handler.DisplayNotifications = false;
            handler.LogNotification("hidden");
            handler.DisplayNotifications = true;
            handler.LogNotification("shown");
            handler.DisplayNotifications = false;

            Assert.Equal("notification shown", await this.ReadLineAsync());
        }

    }

}
