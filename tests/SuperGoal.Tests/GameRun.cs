using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GameServer;
using SuperGoal.Host;
using UnityEngine;

namespace SuperGoal.Tests
{
    /// <summary>
    /// Starts the program as host/ does (same scene, same loop, same commands) with the game server stand-in in this
    /// process, on a data file under tests/SuperGoal.Tests/data. Each run gets its own data folder unless one is given
    /// (a second start on the same folder finds the first one's PlayerPrefs).
    /// </summary>
    public sealed class GameRun : IDisposable
    {
        public readonly Server Server;
        public readonly StringWriter ServerLog = new ServerLogWriter();
        public readonly string DataFolder;
        readonly Commands commands;
        readonly StringWriter output = new StringWriter();

        public GameRun(string dataFile, string dataFolder = null)
        {
            DataFolder = dataFolder ?? NewDataFolder();
            Environment.SetEnvironmentVariable("SUPERGOAL_DATA", DataFolder);
            EngineHost.Reset();
            ResetProgramState();
            Server = new Server(Path.Combine(AppContext.BaseDirectory, "data", dataFile), WebSocketWorker._PORT, ServerLog);
            Server.Start();
            commands = new Commands(Scene.Build().transform, output);
        }

        /// <summary>
        /// A start of the program in a new process has none of the state of an earlier run: in this process the
        /// managers (Singleton&lt;T&gt; and MgrSingleton&lt;T&gt;) are dropped, so each run makes its own on first use, the
        /// game's status is back at its start, and the bag page's static selection and shown flag are cleared.
        /// </summary>
        static void ResetProgramState()
        {
            Game.status = eGameStatus.GS_CHECKNEWCLIENT;
            typeof(BagPage).GetField("curProp", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(BagPage).GetField("isInBagPage", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            foreach (Type type in typeof(Global).Assembly.GetTypes())
            {
                Type definition = type.BaseType != null && type.BaseType.IsGenericType ? type.BaseType.GetGenericTypeDefinition() : null;
                if (definition == typeof(Singleton<>) || definition == typeof(MgrSingleton<>))
                {
                    type.BaseType.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                }
            }
        }

        /// <summary>The server writes its log from its own threads under a lock on the writer; reading takes that lock too.</summary>
        sealed class ServerLogWriter : StringWriter
        {
            public override string ToString()
            {
                lock (this)
                {
                    return base.ToString();
                }
            }
        }

        public static string NewDataFolder()
        {
            return Path.Combine(Path.GetTempPath(), "supergoal-test-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// A new data folder holding user 1001's saved session as the program saves it after a login (PlayerPrefs UserID,
        /// AccessToken, RefreshToken in playerprefs.json), plus further PlayerPrefs given as JSON members (", \"key\": 1").
        /// </summary>
        public static string SeededDataFolder(string extraPrefs = "")
        {
            string folder = NewDataFolder();
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "playerprefs.json"),
                "{ \"isFirstOpenClient\": 1, \"UserID\": \"1001\", \"AccessToken\": \"token-ann\", \"RefreshToken\": \"refresh-ann\"" + extraPrefs + " }");
            return folder;
        }

        /// <summary>Runs the typed commands and returns what they printed.</summary>
        public string Run(params string[] lines)
        {
            int start = output.GetStringBuilder().Length;
            foreach (string line in lines)
            {
                if (!commands.Run(line))
                {
                    break;
                }
            }
            return output.GetStringBuilder().ToString(start, output.GetStringBuilder().Length - start);
        }

        /// <summary>Runs frames until the server has received a request of that kind ("ws TYPE" or "http PATH"), at most seconds.</summary>
        public bool WaitFor(string received, float seconds = 10)
        {
            for (float waited = 0; waited < seconds; waited += 0.2f)
            {
                if (Received(received))
                {
                    return true;
                }
                EngineHost.RunFor(0.2f);
            }
            return Received(received);
        }

        public bool Received(string received)
        {
            lock (Server.Received)
            {
                return Server.Received.Any(r => r.StartsWith(received));
            }
        }

        /// <summary>
        /// The run's socket is stopped with its handlers detached first, so that its thread raises nothing into the
        /// next run when this run's server closes.
        /// </summary>
        public void Dispose()
        {
            if (MgrSingleton<WebSocketWorker>.HasInstance())
            {
                MgrSingleton<WebSocketWorker>.instance.DisconnectAndStop();
            }
            EngineHost.Reset();
            Server.Dispose();
        }
    }
}
