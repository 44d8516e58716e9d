using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;

namespace SuperGoal.Host
{
    /// <summary>
    /// The start: builds the scene, runs the engine stand-in's frame loop and reads typed commands from standard
    /// input, one a line; a command waits until the one before has finished (`wait` runs frames meanwhile).
    /// The end of the input quits.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Transform uiRoot = Scene.Build().transform;
            Commands commands = new Commands(uiRoot, Console.Out);
            BlockingCollection<string> lines = new BlockingCollection<string>();
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                lines.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();
            while (!EngineHost.QuitRequested)
            {
                if (lines.TryTake(out string line, 0))
                {
                    if (!commands.Run(line))
                    {
                        break;
                    }
                }
                else if (lines.IsCompleted)
                {
                    break;
                }
                else
                {
                    EngineHost.RunFor(1f / 30f);
                }
            }
        }
    }
}
