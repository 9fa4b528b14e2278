// A plain stand-in for the Otter 2D framework (not served here): no window and no drawing. Each line on standard
// input is one frame, naming the keys held in it; the end of input closes the game, which then prints its last
// frame as text.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Otter
{
    public class Game
    {
        public int Width, Height;
        public float HalfWidth => Width / 2f;
        public Scene Scene => scenes.Count > 0 ? scenes.Peek() : null;

        private readonly Stack<Scene> scenes = new Stack<Scene>();
        private readonly List<Action> changes = new List<Action>();

        public Game(string title, int width, int height)
        {
            Width = width;
            Height = height;
        }

        public Session AddSession(string name) => new Session();

        /// <summary>Both scene changes take effect at the start of the next frame.</summary>
        public void AddScene(Scene scene) => changes.Add(() => scenes.Push(scene));

        public void RemoveScene() => changes.Add(() => scenes.Pop());

        public void Start(Scene scene)
        {
            AddScene(scene);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Button.held = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<Key>).ToHashSet();
                var current = Scene;
                changes.ForEach(change => change());
                changes.Clear();
                if (Scene != current)
                {
                    if (Scene.Width == 0) { Scene.Width = Width; }
                    if (Scene.Height == 0) { Scene.Height = Height; }
                    Console.WriteLine(Scene.GetType().Name);
                    Scene.Begin();
                }
                Scene.Frame();
            }
            Scene?.Print();
        }
    }

    public class Session
    {
        public Controller Controller { get; } = new Controller();
    }

    public class Controller
    {
        private readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();

        /// <summary>The button of that name, made on first use.</summary>
        public Button Button(string name)
        {
            if (!buttons.ContainsKey(name)) { buttons[name] = new Button(); }
            return buttons[name];
        }
    }

    public class Button
    {
        /// <summary>The keys held in the current frame.</summary>
        internal static HashSet<Key> held = new HashSet<Key>();
        private readonly List<Key> keys = new List<Key>();

        public bool Down => keys.Any(held.Contains);

        public void AddKey(params Key[] keys) => this.keys.AddRange(keys);
    }

    public enum Key { Return, Q, Up, Down, Left, Right }

    public static class Rand
    {
        /// <summary>A random int from min up to, not including, max.</summary>
        public static int Int(int min, int max) => Random.Shared.Next(min, max);
    }
}
