using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The managers are static singletons: one test at a time, each on a scene of its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrisaLio.Tests
{
    /// <summary>
    /// Builds a test's objects as Unity would and reads what reached the stand-ins. Dispose
    /// destroys the objects, so the next test's managers replace them.
    /// </summary>
    public abstract class SceneTest : IDisposable
    {
        private readonly List<GameObject> objects = new List<GameObject>();
        private readonly StringWriter output = new StringWriter();
        private readonly TextWriter console = Console.Out;

        protected SceneTest()
        {
            Console.SetOut(output);
        }

        protected string[] Lines
        {
            get { return output.ToString().Split(Environment.NewLine); }
        }

        protected int Count(string line)
        {
            return Lines.Count(printed => printed == line);
        }

        protected GameObject NewObject(string name)
        {
            GameObject created = new GameObject(name);
            objects.Add(created);
            return created;
        }

        public void Dispose()
        {
            objects.ForEach(UnityEngine.Object.Destroy);
            Console.SetOut(console);
        }
    }
}
