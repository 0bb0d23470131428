/*
 * Loads the settings and then the devices from the Config folder beside the executable. It starts
 * a thread-pool timer that runs every device's Monitor every 100 ms, then reads console commands
 * until input ends or "quit" arrives. The timer callback and each command take the same _gate
 * lock, so a command never runs in the middle of a monitor pass. Run dispatches on the first word,
 * and Io reads or writes one point. An exception from either side is printed, and neither the loop
 * nor the timer stops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using Torrozo.Core.RT.DataCenter;
using Torrozo.Core.RT.Device;
using Torrozo.Core.RT.IOCore;
using Torrozo.Core.RT.SCCore;

namespace TransferPlatformHost
{
    /// <summary>
    /// The RT host's part: loads the shipped config, runs every device's Monitor every 100 ms and
    /// applies typed commands under the same lock.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Shared by the timer thread and the command loop. Timer callbacks that overlap also queue
        /// on it.
        /// </summary>
        private static readonly object _gate = new object();

        public static void Main()
        {
            var config = Path.Combine(AppContext.BaseDirectory, "Config");
            // Settings go first because DEVICE.Load ends by calling Initialize on every device,
            // and initialization can read SC values.
            SC.Load(Path.Combine(config, "settings.txt"));
            var devices = DEVICE.Load(Path.Combine(config, "devices.xml"));
            // A due time of 0 fires the first pass at once. The using disposes the timer when Main
            // returns, which stops further ticks.
            using var timer = new Timer(_ => Monitor(devices), null, 0, 100);

            string line;
            // ReadLine gives null when input ends, which stops the loop like "quit". The
            // comparison is case-sensitive after trimming.
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                // Only spaces separate words, and empty entries are dropped, so "io  DI_X   1"
                // gives three words and a blank line gives none.
                var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                lock (_gate)
                {
                    try
                    {
                        // A missing argument ("sc KEY" with no value) throws
                        // IndexOutOfRangeException here, and the catch below reports it.
                        Console.WriteLine(Run(words, devices));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("error: " + ex.Message);
                    }
                }
            }
        }

        private static void Monitor(List<IDevice> devices)
        {
            lock (_gate)
            {
                try
                {
                    // An exception from one device ends the rest of this pass. The next tick
                    // starts again from the first device.
                    devices.ForEach(device => device.Monitor());
                }
                catch (Exception ex)
                {
                    Console.WriteLine("monitor error: " + ex.Message);
                }
            }
        }

        private static string Run(string[] words, List<IDevice> devices)
        {
            switch (words[0])
            {
                case "io":
                    // With no third word the point is only read.
                    return Io(words[1], words.Length > 2 ? words[2] : null);
                case "sc":
                    // The value is stored as text and converted only when a setting is read.
                    SC.SetItem(words[1], words[2]);
                    return $"{words[1]} = {words[2]}";
                case "op":
                    // A word starting with "@" is replaced by the whole text of the file at the
                    // path after it. Words cannot contain spaces, so XML must come from a file.
                    // Example: "op TransferPlatform.RecipeUpdate @r.xml A" passes the file's text
                    // and "A".
                    var param = words.Skip(2).Select(arg => arg.StartsWith("@") ? File.ReadAllText(arg.Substring(1)) : arg).ToArray<object>();
                    // An unregistered name is refused with "Unknown operation NAME".
                    var done = DEVICE.Do(words[1], out var reason, param);
                    return $"{(done ? "done" : "refused")}: {reason}";
                case "data":
                    // An unknown key polls null, which serializes as "null".
                    return JsonSerializer.Serialize(DATA.Poll(words[1]));
                case "reset":
                    devices.ForEach(device => device.Reset());
                    return "reset";
                default:
                    return "commands: io NAME [VALUE] | sc KEY VALUE | op DEVICE.OPERATION [ARG ...] | data KEY | reset | quit";
            }
        }

        /// <summary>
        /// Shows or sets a point; the name's DI_/DO_/AI_/AO_ prefix says which kind it is.
        /// </summary>
        private static string Io(string name, string value)
        {
            // Names shorter than three characters throw here. The prefix match is case-sensitive.
            switch (name.Substring(0, 3))
            {
                case "DI_":
                    // Only "1" sets the input. Any other text, "true" included, clears it.
                    if (value != null)
                        IO.DI[name].Value = value == "1";
                    return $"{name} = {IO.DI[name].Value}";
                case "DO_":
                    if (value != null)
                        IO.DO[name].Value = value == "1";
                    return $"{name} = {IO.DO[name].Value}";
                case "AI_":
                    // float.Parse uses the current culture, unlike the recipe reader, which parses
                    // with the invariant culture.
                    if (value != null)
                        IO.AI[name].Value = float.Parse(value);
                    return $"{name} = {IO.AI[name].Value}";
                case "AO_":
                    if (value != null)
                        IO.AO[name].Value = float.Parse(value);
                    return $"{name} = {IO.AO[name].Value}";
                default:
                    return "an IO name starts with DI_, DO_, AI_ or AO_";
            }
        }
    }
}
