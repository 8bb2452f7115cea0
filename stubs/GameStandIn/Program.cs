// Stand-in for the game, which can't be had here: it connects to the client's pipe, says the game's
// name from its first argument, sends each line typed on its standard input as it is, and prints each
// line that the client sends, until either side closes.
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using IGCSClient.Classes;

namespace GameStandIn {

    /// <summary>
    /// The stand-in game's start.
    /// </summary>
    public static class Program {

        /// <summary>
        /// Connects, then passes lines both ways until either side closes.
        /// </summary>
        public static async Task Main(string[] args) {
            using var pipe = new NamedPipeClientStream(".", ConstantsEnums.PipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
            await pipe.ConnectAsync();
            var writer = new StreamWriter(pipe) { AutoFlush = true };
            var reader = new StreamReader(pipe);
            await writer.WriteLineAsync("game " + args[0]);
            var printing = Task.Run(async () => {
                string line;
                while ((line = await reader.ReadLineAsync()) != null) {
                    Console.WriteLine(line);
                }
            });
            var typing = Task.Run(async () => {
                string line;
                while ((line = Console.ReadLine()) != null) {
                    await writer.WriteLineAsync(line);
                }
            });
            await Task.WhenAny(printing, typing);
        }

    }

}
