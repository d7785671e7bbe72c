// Stand-in for RAGENativeUI, not the real library. The screen is 1920x1080, and every draw writes one
// line to standard output with what the player would see.
using System;
using System.Collections.Generic;
using System.Drawing;
using Rage;

namespace RAGENativeUI
{
    public static class UIMenu
    {
        /// <summary>
        /// This always returns 1920x1080. RAGENativeUI keeps the height at 1080 and derives the
        /// width from the game's aspect ratio.
        /// </summary>
        public static SizeF GetScreenResolutionMantainRatio() => new SizeF(1920, 1080);

        /// <summary>
        /// This tests the box against the stub's cursor point. RAGENativeUI reads the cursor
        /// controls scaled to that resolution.
        /// </summary>
        public static bool IsMouseInBounds(Point topLeft, Size boxSize) => new Rectangle(topLeft, boxSize).Contains(Game.Cursor);
    }

    public static class Common
    {
        public enum EFont
        {
            HouseScript = 1
        }

        public static void PlaySound(string soundFile, string soundSet) => Console.WriteLine($"sound {soundFile} {soundSet}");
    }

    public class Scaleform
    {
        private readonly List<object> _labels = new List<object>();

        public void Load(string name) { }

        /// <summary>
        /// Keeps the label of each instructional button's SET_DATA_SLOT until CLEAR_ALL.
        /// </summary>
        public void CallFunction(string function, params object[] args)
        {
            if (function == "CLEAR_ALL")
                _labels.Clear();
            if (function == "SET_DATA_SLOT")
                _labels.Add(args[args.Length - 1]);
        }

        public void Render2D() => Console.WriteLine("buttons " + string.Join(", ", _labels));
    }
}

namespace RAGENativeUI.Elements
{
    internal static class Screen
    {
        internal static string Box(Point position, Size size) => $"at {position.X},{position.Y} size {size.Width}x{size.Height}";

        internal static string Rgba(Color color) => $"color {color.R},{color.G},{color.B},{color.A}";
    }

    public class ResText
    {
        public enum Alignment
        {
            Left,
            Centered,
            Right
        }

        private readonly string _caption;
        private readonly Point _position;
        private readonly float _scale;
        private readonly Color _color;

        public ResText(string caption, Point position, float scale) : this(caption, position, scale, Color.White) { }

        public ResText(string caption, Point position, float scale, Color color) : this(caption, position, scale, color, 0, Alignment.Left) { }

        public ResText(string caption, Point position, float scale, Color color, Common.EFont font, Alignment justify)
        {
            _caption = caption;
            _position = position;
            _scale = scale;
            _color = color;
            TextAlignment = justify;
        }

        public bool Outline { get; set; }
        public Alignment TextAlignment { get; set; }

        public void Draw() => Console.WriteLine(FormattableString.Invariant($"text \"{_caption}\" at {_position.X},{_position.Y} scale {_scale} {Screen.Rgba(_color)} {TextAlignment}"));
    }

    public class ResRectangle
    {
        private readonly Point _position;
        private readonly Size _size;
        private readonly Color _color;

        public ResRectangle(Point position, Size size, Color color)
        {
            _position = position;
            _size = size;
            _color = color;
        }

        public void Draw() => Console.WriteLine($"rect {Screen.Box(_position, _size)} {Screen.Rgba(_color)}");
    }

    public class Sprite
    {
        private readonly string _dictionary;
        private readonly string _name;

        public Sprite(string dictionary, string name, Point position, Size size) : this(dictionary, name, position, size, 0f, Color.White) { }

        /// <summary>
        /// Heading and colour are ignored here; RAGENativeUI draws the sprite rotated and tinted by
        /// them.
        /// </summary>
        public Sprite(string dictionary, string name, Point position, Size size, float heading, Color color)
        {
            _dictionary = dictionary;
            _name = name;
            Position = position;
            Size = size;
        }

        public Point Position { get; set; }
        public Size Size { get; set; }

        public void Draw() => Console.WriteLine($"sprite {_dictionary} {_name} {Screen.Box(Position, Size)}");
    }
}
