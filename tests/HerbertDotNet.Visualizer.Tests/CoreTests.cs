/*
 * Tests the level reader, the parser and the interpreter without a window. ReadLevel round-trips
 * lines through a temporary file, Interpreter parses and compiles code into an interpreter, and
 * Run collects every run state so Moves can turn them into one letter per command. The score tests
 * size a program to an exact byte count, then call CalculateScore after a full run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace HerbertDotNet.Visualizer.Tests
{
    public class CoreTests
    {
        private static HerbertLevel ReadLevel(params string[] lines)
        {
            string path = Path.GetTempFileName();
            // The finally block deletes the file even when FromFile throws, which is what happens
            // in the malformed-file tests.
            try
            {
                File.WriteAllLines(path, lines);
                return HerbertLevel.FromFile(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        private static HerbertInterpreter Interpreter(string code, HerbertLevel level)
        {
            HParseInfo parseInfo;
            var program = HerbertProgram.Parse(code, out parseInfo);
            program.Compile();
            // ReportPressedButtons makes each state carry PressedButtons, which the button test
            // reads.
            return new HerbertInterpreter { Level = level, Program = program, ReportPressedButtons = true };
        }

        private static List<HProgramRunState> Run(string code, HerbertLevel level = null)
        {
            // With no level given, the default is a new HerbertLevel with only StartPosition set,
            // to (12, 12).
            return Interpreter(code, level ?? new HerbertLevel { StartPosition = new HPoint(12, 12) }).GetProgramRunStates().Select(state => state.Value).ToList();
        }

        private static string Moves(List<HProgramRunState> states)
        {
            // the direction after each move, one letter each: U, L, D or R
            return String.Concat(states.Select(state => state.Direction.ToString()[0]));
        }

        [Fact]
        public void LevelFileGivesTilesWallsStartAndNumbers()
        {
            // Tiles is indexed [column, row]: 'w' at (0, 0) is a Button, 'g' at (0, 1) a Blocker
            // and 'u' at (2, 2) the start. Each '*' here is flagged on the sides where another '*'
            // touches it: (2, 0) below, (1, 1) right, and (2, 1) top and left.
            HerbertLevel level = ReadLevel("w.*", "g**", "..u", "120", "15");

            Assert.Equal(new[] { 3, 3 }, new[] { level.Tiles.GetLength(0), level.Tiles.GetLength(1) });
            Assert.Equal(HerbertLevel.Tile.Button, level.Tiles[0, 0]);
            Assert.Equal(HerbertLevel.Tile.Blocker, level.Tiles[0, 1]);
            Assert.Equal(HerbertLevel.Tile.WallBottom, level.Tiles[2, 0]);
            Assert.Equal(HerbertLevel.Tile.WallRight, level.Tiles[1, 1]);
            Assert.Equal(HerbertLevel.Tile.WallTop | HerbertLevel.Tile.WallLeft, level.Tiles[2, 1]);
            Assert.Equal(HerbertLevel.Tile.Empty, level.Tiles[1, 0]);
            Assert.Equal(new HPoint(2, 2), level.StartPosition);
            Assert.Equal(120, level.Points);
            Assert.Equal(15, level.ProgramMaxByteLength);
        }

        [Theory]
        [InlineData("Line 3", "..u", "...", "..", "1", "1")]
        [InlineData("Line 1", ".x.", "..u", "1", "1")]
        [InlineData("Line 2", "...", "...", "1", "1")]
        [InlineData("Line 4", "..u", "...", "...", "ten", "1")]
        [InlineData("Line 3", "..u", "1")]
        public void MalformedLevelFileThrowsNamingTheLine(string expected, params string[] lines)
        {
            // Lines are counted from 1. The cases are a short row, a bad character, a grid without
            // 'u' (reported at its last row), non-numeric points and a missing byte limit.
            var exception = Assert.Throws<IOException>(() => ReadLevel(lines));
            Assert.StartsWith(expected + ":", exception.Message);
        }

        [Fact]
        public void ParseCompilesEachConstructAndCountsBytes()
        {
            // Count one byte per name, parameter and number, and none for punctuation, signs or
            // spaces. That gives 2 + 8 + 4 = 14 here, 8 for a(A):sa(A-1) a(4), and 5 when 123
            // counts once.
            const string code = " x : s\r\nf(A, N) : A f(A, N - 1)\r\n\r\n f(x r, 2 )";
            HParseInfo parseInfo;
            var program = HerbertProgram.Parse(code, out parseInfo);
            program.Compile();

            Assert.Equal(14, program.GetByteLength());
            Assert.Equal(program.Code.Length, parseInfo.InstructionCharIndices.Length);
            // The entry at StartAddress points at the main call f(x r, 2).
            Assert.Equal(code.IndexOf("f(x"), parseInfo.InstructionCharIndices[program.StartAddress]);
            // Starting from facing up, N = 2 runs s (U) and r (R), N = 1 runs s (R) and r (D), and
            // N = 0 stops. Turns produce states too, which gives four letters.
            Assert.Equal("URRD", Moves(Run(code)));
            Assert.Equal(8, HerbertProgram.Parse("a(A):sa(A-1)\na(4)", out parseInfo).GetByteLength());
            Assert.Equal(5, HerbertProgram.Parse("a(A):s\na(123)", out parseInfo).GetByteLength());
            Assert.Empty(Run(String.Empty));
            Assert.Empty(Run("a:s"));
        }

        [Theory]
        [InlineData("s)", "Line 1, column 2: ')' is not a statement.")]
        [InlineData("a(A):s\na(s", "Line 2, column 4: ')' is expected.")]
        [InlineData("a(5):s", "Line 1, column 3: A parameter name (an uppercase letter) is expected.")]
        [InlineData("a(A):a(9999999999)", "Line 1, column 8: The number is too large.")]
        [InlineData("a(A):a(3+)", "Line 1, column 10: A number or a parameter is expected.")]
        [InlineData("sb", "Line 1, column 2: Procedure 'b' is not defined.")]
        [InlineData("a(A):s\n\na", "Line 3, column 1: Procedure 'a' takes 1 argument(s), not 0.")]
        [InlineData("a:sB", "Line 1, column 4: Unknown parameter 'B'.")]
        [InlineData("a:s\na:l\na", "Line 2, column 1: Procedure 'a' is defined twice.")]
        [InlineData("r:l", "Line 1, column 1: 'r' is a command and cannot be defined as a procedure.")]
        [InlineData("s\nl", "Line 2, column 1: Nothing may follow the main procedure.")]
        public void ParseErrorsSayWhatAndWhere(string code, string message)
        {
            HParseInfo parseInfo;
            var exception = Assert.Throws<HerbertParserException>(() => HerbertProgram.Parse(code, out parseInfo));
            Assert.Equal(message, exception.Message);
        }

        [Fact]
        public void MovesStopAtWallsAndEdgesAndButtonsPressAndRelease()
        {
            HerbertLevel level = ReadLevel("wg.", "**.", ".u.", "10", "20");
            // From (1, 2) facing up, the '*' at (1, 1) holds the first s. The path then goes
            // right, up to (2, 0) and left onto the 'w' at (0, 0), where the left edge holds it.
            // It turns right twice and steps back to (1, 0).
            var states = Run("srslsslsssrrs", level);

            var positions = states.Select(state => state.Position).ToArray();
            Assert.Equal(new[] { new HPoint(1, 2), new HPoint(1, 2), new HPoint(2, 2), new HPoint(2, 2), new HPoint(2, 1), new HPoint(2, 0),
                new HPoint(2, 0), new HPoint(1, 0), new HPoint(0, 0), new HPoint(0, 0), new HPoint(0, 0), new HPoint(0, 0), new HPoint(1, 0) }, positions);
            Assert.Equal("URRUUULLLLURR", Moves(states));
            // State 8 is the step onto (0, 0); state 12, back on (1, 0), shows the button released
            // again.
            Assert.False(states[7].PressedButtons[0, 0]);
            Assert.True(states[8].PressedButtons[0, 0]);
            Assert.False(states[12].PressedButtons[0, 0]);
        }

        [Fact]
        public void RecursionEndsWhenANumberIsZeroOrLess()
        {
            // A takes the values 4, 3, 2, 1, and then 5, 3, 1. In a(1, 0), B is 0, so nothing runs
            // even though A is 1.
            Assert.Equal(4, Run("a(A):sa(A-1)\na(4)").Count);
            Assert.Equal(3, Run("a(A,B):sa(-B+A,B)\na(5,2)").Count);
            Assert.Empty(Run("a(A,B):s\na(1,0)"));
        }

        [Fact]
        public void StatementArgumentsRunInTheCallersContext()
        {
            Assert.Equal("RRRUUU", Moves(Run("f(A):rAlA\nf(ss)")));
            // g's A is sA from f's body, and that inner A is f's l, so g runs s and then l.
            Assert.Equal("UL", Moves(Run("g(A,B):A\nf(A):g(sA,1)\nf(l)")));
        }

        [Theory]
        [InlineData("a:sa\na", "The program ran more than the maximum of 10 instructions.")]
        [InlineData("f(A):A\nf(2)", "A number is used as a statement.")]
        [InlineData("f(A):f(A-1)\nf(s)", "Statements are used in a numeric expression.")]
        public void RuntimeErrorsAreThrown(string code, string message)
        {
            var interpreter = Interpreter(code, new HerbertLevel());
            // A limit of ten instructions ends the endless recursion of the first case quickly.
            interpreter.MaxIterations = 10;
            var exception = Assert.Throws<HerbertRuntimeException>(() => interpreter.GetProgramRunStates().ToList());
            Assert.Equal(message, exception.Message);
        }

        [Theory]
        [InlineData(50, 20, 1000)]
        [InlineData(25, 20, 250)]
        [InlineData(50, 30, 250)]
        [InlineData(50, 10, 2000)]
        [InlineData(50, 41, 0)]
        public void ScoreFollowsButtonsAndBytes(int buttons, int bytes, int score)
        {
            // 50 white buttons in a row right of the start; the unused procedure b pads the size
            HerbertLevel level = ReadLevel("u" + new string('w', 50), "1000", "20");
            // b plus bytes - 10 copies of s is bytes - 9, a(A):sa(A-1) adds 6 and ra(N) adds 3,
            // for a total of bytes. r faces right and a(N) steps onto N of the buttons.
            string code = "b:" + new string('s', bytes - 10) + "\na(A):sa(A-1)\nra(" + buttons + ")";
            var interpreter = Interpreter(code, level);
            interpreter.GetProgramRunStates().ToList();

            Assert.Equal(bytes, interpreter.Program.GetByteLength());
            // With 1000 points and a 20-byte limit, all buttons in 20 bytes score 1000 and in 10
            // bytes 2000. 25 buttons in 20 bytes, or all of them in 30 bytes, score 250, and 41
            // bytes scores 0.
            Assert.Equal(score, interpreter.CalculateScore());
        }

        [Fact]
        public void LevelWithoutWhiteButtonsScoresZero()
        {
            // Apart from the start, the 'g' is the only tile, and s steps onto it.
            var interpreter = Interpreter("s", ReadLevel("g", "u", "100", "10"));
            interpreter.GetProgramRunStates().ToList();
            Assert.Equal(0, interpreter.CalculateScore());
        }
    }
}
