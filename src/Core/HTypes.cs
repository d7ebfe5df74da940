using System;

namespace HerbertDotNet
{
    /// <summary>
    /// A grid point of a level; x grows to the right and y grows downward.
    /// </summary>
    public struct HPoint
    {
        public int X;
        public int Y;

        public HPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public static bool operator ==(HPoint a, HPoint b)
        {
            return (a.X == b.X && a.Y == b.Y);
        }

        public static bool operator !=(HPoint a, HPoint b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return (obj is HPoint && (HPoint)obj == this);
        }

        public override int GetHashCode()
        {
            return (X * 397) ^ Y;
        }
    }

    /// <summary>
    /// The direction the robot faces, in anticlockwise order, so a left turn is the next value.
    /// </summary>
    public enum HDirection
    {
        Up,
        Left,
        Down,
        Right
    }

    /// <summary>
    /// The state of a run after one move of the robot.
    /// </summary>
    public struct HProgramRunState
    {
        public HProgramRunState(int programCounter, HPoint position, HDirection direction, bool[,] pressedButtons)
        {
            ProgramCounter = programCounter;
            Position = position;
            Direction = direction;
            PressedButtons = pressedButtons;
        }

        /// <summary>
        /// Gets the address in the code where execution continues; the code length once the main
        /// procedure has ended.
        /// </summary>
        public int ProgramCounter { get; private set; }

        public HPoint Position { get; private set; }

        public HDirection Direction { get; private set; }

        /// <summary>
        /// Gets the white buttons pressed at this state, indexed [x, y] like the level tiles.
        /// </summary>
        public bool[,] PressedButtons { get; private set; }
    }

    /// <summary>
    /// What parsing tells about the program text.
    /// </summary>
    public class HParseInfo
    {
        /// <summary>
        /// Gets, for each byte of the compiled code, the index in the text of the character it
        /// came from.
        /// </summary>
        public int[] InstructionCharIndices { get; internal set; }
    }

    public class HerbertParserException : Exception
    {
        public HerbertParserException(string message)
            : base(message)
        {
        }
    }

    public class HerbertRuntimeException : Exception
    {
        public HerbertRuntimeException(string message)
            : base(message)
        {
        }
    }
}
