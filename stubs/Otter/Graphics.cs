// A plain stand-in for the Otter 2D framework (not served here): graphics keep what they would draw and print it
// as one line of text. Image, Spritemap and Tilemap throw when their file is missing.
using System;
using System.Collections.Generic;
using System.IO;

namespace Otter
{
    public abstract class Graphic
    {
        public float X, Y, ScaleY = 1, Alpha = 1;
        public int Width, Height;
        public Color Color;

        internal void Print(float x, float y) => Console.WriteLine(this + " at " + (x + X) + "," + (y + Y));

        protected static string Load(string file)
        {
            if (!File.Exists(file)) { throw new FileNotFoundException("Missing graphic file", file); }
            return file;
        }
    }

    public class Image : Graphic
    {
        private readonly string file;

        public Image(string file) => this.file = Load(file);

        public override string ToString() => "Image " + file;
    }

    public class Text : Graphic
    {
        public Color OutlineColor;
        public int OutlineThickness;
        private readonly string text;

        public Text(string text, int size) => this.text = text;

        /// <summary>Text is not measured here, so the origin stays where it is.</summary>
        public void CenterOrigin() {}

        public override string ToString() => "Text \"" + text + "\"";
    }

    public class Spritemap<T> : Graphic
    {
        private readonly string file;
        private T playing;

        public Spritemap(string file, int width, int height)
        {
            this.file = Load(file);
            Width = width;
            Height = height;
        }

        /// <summary>Nothing is drawn, so the frames are not kept.</summary>
        public void Add(T name, int[] frames, params float[] frameDelays) {}

        public void Play(T name) => playing = name;

        public override string ToString() => "Spritemap " + file + " playing " + playing;
    }

    public class Tilemap : Graphic
    {
        private readonly string file;
        private readonly Dictionary<(int, int), int> tiles = new Dictionary<(int, int), int>();

        public Tilemap(string file, int width, int height, int tileWidth, int tileHeight) => this.file = Load(file);

        public void SetTile(int x, int y, int index) => tiles[(x, y)] = index;

        public override string ToString() => "Tilemap " + file + " with " + tiles.Count + " tiles";
    }

    public class Color
    {
        public static readonly Color Black = new Color("000000"), Blue = new Color("0000ff"), Cyan = new Color("00ffff"),
            Gold = new Color("ffd700"), Gray = new Color("808080"), Green = new Color("00ff00"), Grey = Gray,
            Magenta = new Color("ff00ff"), Orange = new Color("ffa500"), Red = new Color("ff0000"),
            White = new Color("ffffff"), Yellow = new Color("ffff00");

        private readonly string hex;

        public Color(string hex) => this.hex = hex;

        public Color(Color color) => hex = color.hex;
    }
}
