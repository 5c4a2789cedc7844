// Runs a scene from the run commands of example/, on a fresh engine and fresh game statics.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class Scene
    {
        public readonly Runner Runner = new Runner();
        public List<string> Lines { get { return EngineLoop.Lines; } }

        /// <summary>A fresh engine and game, then the commands; a command that fails, fails the test.</summary>
        public static Scene Run(string script)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            EngineLoop.Reset();
            foreach (var type in typeof(GAME).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
            {
                foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
                type.TypeInitializer?.Invoke(null, null);
            }
            var scene = new Scene();
            scene.Do(script);
            return scene;
        }

        public Scene Do(string script)
        {
            Runner.Run(script);
            Assert.Equal(0, Runner.Errors);
            return this;
        }

        /// <summary>What `print PATH` shows after "PATH = ".</summary>
        public string Print(string path)
        {
            int from = Lines.Count;
            Do("print " + path);
            return Lines[from].Substring(path.Length + 3);
        }

        public bool Printed(string line) { return Lines.Contains(line); }
    }
}
