using System;
using System.Collections.Generic;

namespace HerbertDotNet
{
    /// <summary>
    /// Runs a compiled h program on a level and scores the run.
    /// </summary>
    public class HerbertInterpreter
    {
        /// <summary>
        /// Statements passed as an argument, with the parameters of the call they were written in.
        /// </summary>
        private class Closure
        {
            public int Address;
            public object[] Environment;
        }

        // the grid step of each direction, in the order of HDirection
        private static readonly int[] _directionX = { 0, -1, 0, 1 };
        private static readonly int[] _directionY = { -1, 0, 1, 0 };

        /// <summary>The most white buttons pressed at one time in the run last enumerated.</summary>
        private int _maxPressedButtons;

        public HerbertInterpreter()
        {
            MaxIterations = 100000;
        }

        public HerbertLevel Level { get; set; }

        public HerbertProgram Program { get; set; }

        /// <summary>
        /// Gets or sets how many instructions, calls included, a run may execute.
        /// </summary>
        public int MaxIterations { get; set; }

        /// <summary>
        /// Gets or sets whether each run state holds a copy of the pressed white buttons.
        /// </summary>
        public bool ReportPressedButtons { get; set; }

        /// <summary>
        /// Runs the program from the level's start, facing up, and yields the state after each
        /// move or turn. Every call starts a new, independent run.
        /// </summary>
        /// <exception cref="HerbertRuntimeException">The run executes more than MaxIterations
        /// instructions, or uses a number as statements or statements as a number.</exception>
        public IEnumerable<HProgramRunState?> GetProgramRunStates()
        {
            HerbertLevel level = Level;
            byte[] code = Program.Code;
            int pc = Program.StartAddress;
            object[] environment = new object[0];
            var callStack = new Stack<KeyValuePair<int, object[]>>();
            HPoint position = level.StartPosition;
            HDirection direction = HDirection.Up;
            bool[,] pressedButtons = new bool[level.Tiles.GetLength(0), level.Tiles.GetLength(1)];
            int pressedCount = 0;
            int iterations = 0;
            bool moved = false;
            _maxPressedButtons = 0;
            while (true)
            {
                // Returns are taken before a state is yielded, so its program counter is where the
                // next instruction is, or the code's length once the main procedure has ended.
                while (pc < code.Length && code[pc] == (byte)HOpCode.Return)
                {
                    if (callStack.Count == 0)
                    {
                        pc = code.Length;
                        break;
                    }
                    KeyValuePair<int, object[]> frame = callStack.Pop();
                    pc = frame.Key;
                    environment = frame.Value;
                }
                if (moved)
                {
                    moved = false;
                    yield return new HProgramRunState(pc, position, direction, ReportPressedButtons ? (bool[,])pressedButtons.Clone() : null);
                }
                if (pc == code.Length) yield break;
                if (++iterations > MaxIterations)
                {
                    throw new HerbertRuntimeException(String.Format("The program ran more than the maximum of {0} instructions.", MaxIterations));
                }
                switch ((HOpCode)code[pc])
                {
                    case HOpCode.Step:
                        var next = new HPoint(position.X + _directionX[(int)direction], position.Y + _directionY[(int)direction]);
                        if (level.CanEnter(next))
                        {
                            position = next;
                            HerbertLevel.Tile tile = level.Tiles[next.X, next.Y];
                            if (tile == HerbertLevel.Tile.Button && pressedButtons[next.X, next.Y] == false)
                            {
                                pressedButtons[next.X, next.Y] = true;
                                pressedCount++;
                                _maxPressedButtons = Math.Max(_maxPressedButtons, pressedCount);
                            }
                            else if (tile == HerbertLevel.Tile.Blocker)
                            {
                                Array.Clear(pressedButtons, 0, pressedButtons.Length);
                                pressedCount = 0;
                            }
                        }
                        moved = true;
                        pc++;
                        break;
                    case HOpCode.TurnLeft:
                    case HOpCode.TurnRight:
                        // HDirection is in anticlockwise order: a left turn is the next value
                        direction = (HDirection)(((int)direction + (code[pc] == (byte)HOpCode.TurnLeft ? 1 : 3)) % 4);
                        moved = true;
                        pc++;
                        break;
                    case HOpCode.Call:
                        int address = BitConverter.ToInt32(code, pc + 1);
                        object[] arguments = ReadArguments(code, ref pc, environment);
                        if (arguments != null)
                        {
                            Enter(code, callStack, ref pc, ref environment, address, arguments);
                        }
                        break;
                    case HOpCode.Parameter:
                        var closure = environment[code[pc + 1]] as Closure;
                        if (closure == null)
                        {
                            throw new HerbertRuntimeException("A number is used as a statement.");
                        }
                        pc += 2;
                        Enter(code, callStack, ref pc, ref environment, closure.Address, closure.Environment);
                        break;
                }
            }
        }

        /// <summary>
        /// Calculates the score of the run last enumerated, as far as it got.
        /// </summary>
        public int CalculateScore()
        {
            int totalButtons = 0;
            foreach (HerbertLevel.Tile tile in Level.Tiles)
            {
                if (tile == HerbertLevel.Tile.Button) totalButtons++;
            }
            if (totalButtons == 0) return 0;
            int points = Level.Points;
            int maxBytes = Level.ProgramMaxByteLength;
            int bytes = Program.GetByteLength();
            if (_maxPressedButtons == totalButtons && bytes <= maxBytes)
            {
                return points * maxBytes / bytes;
            }
            int pointsPerButton = 0;
            if (bytes <= maxBytes)
            {
                pointsPerButton = points / (2 * totalButtons);
            }
            else if (bytes <= 2 * maxBytes)
            {
                pointsPerButton = points * (2 * maxBytes - bytes) / (2 * maxBytes * totalButtons);
            }
            return _maxPressedButtons * pointsPerButton;
        }

        /// <summary>
        /// Reads the arguments of the call at pc and moves pc past the call.
        /// </summary>
        /// <returns>The arguments, or <c>null</c> if a number among them is 0 or less, when no
        /// call is made.</returns>
        private static object[] ReadArguments(byte[] code, ref int pc, object[] environment)
        {
            var arguments = new object[code[pc + 5]];
            bool call = true;
            pc += 6;
            for (int i = 0; i < arguments.Length; i++)
            {
                switch ((HArgumentKind)code[pc++])
                {
                    case HArgumentKind.Statements:
                        arguments[i] = new Closure { Address = BitConverter.ToInt32(code, pc), Environment = environment };
                        pc += 4;
                        break;
                    case HArgumentKind.Parameter:
                        arguments[i] = environment[code[pc++]];
                        break;
                    case HArgumentKind.Expression:
                        int value = 0;
                        for (int terms = code[pc++]; terms > 0; terms--)
                        {
                            var kind = (HTermKind)code[pc++];
                            if (kind == HTermKind.Number)
                            {
                                value += BitConverter.ToInt32(code, pc);
                                pc += 4;
                                continue;
                            }
                            object term = environment[code[pc++]];
                            if ((term is int) == false)
                            {
                                throw new HerbertRuntimeException("Statements are used in a numeric expression.");
                            }
                            value += (kind == HTermKind.NegatedParameter ? -(int)term : (int)term);
                        }
                        arguments[i] = value;
                        break;
                }
                if (arguments[i] is int && (int)arguments[i] <= 0) call = false;
            }
            return (call ? arguments : null);
        }

        /// <summary>
        /// Jumps to a procedure or to statements passed as an argument. A jump that is the last
        /// instruction of its code returns straight to the caller's caller, so endless recursion
        /// does not grow the call stack.
        /// </summary>
        private static void Enter(byte[] code, Stack<KeyValuePair<int, object[]>> callStack, ref int pc, ref object[] environment, int address, object[] newEnvironment)
        {
            if (code[pc] != (byte)HOpCode.Return)
            {
                callStack.Push(new KeyValuePair<int, object[]>(pc, environment));
            }
            pc = address;
            environment = newEnvironment;
        }
    }
}
