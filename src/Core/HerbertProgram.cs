using System;
using System.Collections.Generic;
using System.Linq;

namespace HerbertDotNet
{
    /// <summary>
    /// The instructions of compiled h code. Call is followed by the procedure's address (4 bytes),
    /// the argument count (1 byte) and the arguments; Parameter by the parameter's index (1 byte).
    /// </summary>
    internal enum HOpCode : byte
    {
        Return,
        Step,
        TurnLeft,
        TurnRight,
        Call,
        Parameter
    }

    /// <summary>
    /// How a call argument is passed: statements as the address of their code (4 bytes), a
    /// parameter as its index (1 byte), an expression as its term count (1 byte) and terms.
    /// </summary>
    internal enum HArgumentKind : byte
    {
        Statements,
        Parameter,
        Expression
    }

    /// <summary>
    /// A term of a numeric expression: a signed number (4 bytes) or a parameter's index (1 byte).
    /// </summary>
    internal enum HTermKind : byte
    {
        Number,
        Parameter,
        NegatedParameter
    }

    /// <summary>
    /// A program in h, the robot's language: procedure definitions, one a line, then the main
    /// procedure.
    /// </summary>
    public class HerbertProgram
    {
        /// <summary>
        /// The code of a procedure, of the main procedure or of statements passed as an argument.
        /// </summary>
        private class Block
        {
            public readonly List<byte> Code = new List<byte>();
            public readonly List<int> CharIndices = new List<int>();
            /// <summary>The offsets of 4-byte addresses in the code and the blocks they point to.</summary>
            public readonly List<KeyValuePair<int, Block>> Links = new List<KeyValuePair<int, Block>>();
            public int ParameterCount;
        }

        private class CallSite
        {
            public char Name;
            public Block Block;
            public int Offset;
            public int ArgumentCount;
            public int CharIndex;
        }

        private readonly string _text;
        private readonly HParseInfo _parseInfo = new HParseInfo();
        /// <summary>The main procedure's block first, laid out last by Compile.</summary>
        private readonly List<Block> _blocks = new List<Block> { new Block() };
        private readonly Dictionary<char, Block> _procedures = new Dictionary<char, Block>();
        private readonly List<CallSite> _callSites = new List<CallSite>();
        private int _byteLength;

        // the line being parsed: the indices in the text of its characters, spaces left out
        private List<int> _line;
        private int _position;
        private int _lineEnd;

        private HerbertProgram(string text)
        {
            _text = text;
        }

        /// <summary>
        /// Gets the compiled code; the main procedure is laid out last.
        /// </summary>
        public byte[] Code { get; private set; }

        /// <summary>
        /// Gets the address in the code where the main procedure begins.
        /// </summary>
        public int StartAddress { get; private set; }

        /// <summary>
        /// Gets the program's size: every letter and every whole number counts one byte.
        /// </summary>
        public int GetByteLength()
        {
            return _byteLength;
        }

        /// <exception cref="HerbertParserException">The text is not a valid h program.</exception>
        public static HerbertProgram Parse(string text, out HParseInfo parseInfo)
        {
            var program = new HerbertProgram(text);
            program.ParseLines();
            parseInfo = program._parseInfo;
            return program;
        }

        /// <summary>
        /// Lays out the code of the parsed program. The new code is built aside, then replaces the
        /// old, so a run of the old code can go on meanwhile.
        /// </summary>
        public void Compile()
        {
            var layout = _blocks.Skip(1).Concat(_blocks.Take(1)).ToList();
            var addresses = new Dictionary<Block, int>();
            var code = new List<byte>();
            var charIndices = new List<int>();
            foreach (var block in layout)
            {
                addresses[block] = code.Count;
                code.AddRange(block.Code);
                charIndices.AddRange(block.CharIndices);
            }
            byte[] result = code.ToArray();
            foreach (var block in layout)
            {
                foreach (var link in block.Links)
                {
                    BitConverter.GetBytes(addresses[link.Value]).CopyTo(result, addresses[block] + link.Key);
                }
            }
            _parseInfo.InstructionCharIndices = charIndices.ToArray();
            StartAddress = addresses[_blocks[0]];
            Code = result;
        }

        private void ParseLines()
        {
            bool mainParsed = false;
            int lineStart = 0;
            foreach (string line in _text.Split('\n'))
            {
                _line = Enumerable.Range(lineStart, line.Length).Where(i => !Char.IsWhiteSpace(_text[i])).ToList();
                _position = 0;
                _lineEnd = lineStart + line.TrimEnd().Length;
                lineStart += line.Length + 1;
                if (_line.Count == 0) continue;
                if (mainParsed) Fail("Nothing may follow the main procedure.", CharIndex());
                mainParsed = ParseLine();
            }
            if (mainParsed == false)
            {
                // no main procedure: the program makes no moves
                Emit(_blocks[0], (byte)HOpCode.Return, _text.Length);
            }
            foreach (var call in _callSites)
            {
                Block procedure;
                if (_procedures.TryGetValue(call.Name, out procedure) == false)
                {
                    Fail(String.Format("Procedure '{0}' is not defined.", call.Name), call.CharIndex);
                }
                if (procedure.ParameterCount != call.ArgumentCount)
                {
                    Fail(String.Format("Procedure '{0}' takes {1} argument(s), not {2}.", call.Name, procedure.ParameterCount, call.ArgumentCount), call.CharIndex);
                }
                call.Block.Links.Add(new KeyValuePair<int, Block>(call.Offset, procedure));
            }
        }

        /// <summary>
        /// Parses a procedure definition, "x(A,B):body" or "x:body", or the main procedure.
        /// </summary>
        /// <returns><c>true</c> if the line is the main procedure.</returns>
        private bool ParseLine()
        {
            Block block = _blocks[0];
            var parameters = new List<char>();
            bool main = _line.All(i => _text[i] != ':');
            if (main == false)
            {
                int nameIndex = CharIndex();
                char name = Next();
                if (IsProcedureName(name) == false) Fail("A procedure name (a lowercase letter) is expected.", nameIndex);
                if ("slr".IndexOf(name) >= 0) Fail(String.Format("'{0}' is a command and cannot be defined as a procedure.", name), nameIndex);
                if (_procedures.ContainsKey(name)) Fail(String.Format("Procedure '{0}' is defined twice.", name), nameIndex);
                if (Accept('('))
                {
                    do
                    {
                        int parameterIndex = CharIndex();
                        char parameter = Next();
                        if (IsParameterName(parameter) == false) Fail("A parameter name (an uppercase letter) is expected.", parameterIndex);
                        parameters.Add(parameter);
                    }
                    while (Accept(','));
                    Expect(')');
                }
                Expect(':');
                block = new Block { ParameterCount = parameters.Count };
                _blocks.Add(block);
                _procedures[name] = block;
            }
            ParseStatements(block, parameters, false);
            Emit(block, (byte)HOpCode.Return, CharIndex());
            return main;
        }

        private void ParseStatements(Block block, List<char> parameters, bool inArgument)
        {
            while (_position < _line.Count && (inArgument == false || (Peek() != ',' && Peek() != ')')))
            {
                int index = CharIndex();
                char c = Next();
                int move = "slr".IndexOf(c);
                if (move >= 0)
                {
                    Emit(block, (byte)((int)HOpCode.Step + move), index);
                }
                else if (IsProcedureName(c))
                {
                    ParseCall(block, c, index, parameters);
                }
                else if (IsParameterName(c))
                {
                    Emit(block, (byte)HOpCode.Parameter, index);
                    Emit(block, GetParameterIndex(c, index, parameters), index);
                }
                else
                {
                    Fail(String.Format("'{0}' is not a statement.", c), index);
                }
            }
        }

        private void ParseCall(Block block, char name, int index, List<char> parameters)
        {
            var call = new CallSite { Name = name, Block = block, CharIndex = index };
            _callSites.Add(call);
            Emit(block, (byte)HOpCode.Call, index);
            call.Offset = block.Code.Count;
            EmitInt32(block, 0, index); // the procedure's address, linked by Compile
            int countOffset = block.Code.Count;
            Emit(block, 0, index);
            if (Accept('('))
            {
                do
                {
                    ParseArgument(block, parameters);
                    call.ArgumentCount++;
                }
                while (Accept(','));
                Expect(')');
            }
            block.Code[countOffset] = (byte)call.ArgumentCount;
        }

        private void ParseArgument(Block block, List<char> parameters)
        {
            int index = CharIndex();
            char c = Peek();
            char next = Peek(1);
            if (IsDigit(c) || c == '-' || (IsParameterName(c) && (next == '+' || next == '-')))
            {
                // a numeric expression: [-]X(+|-)X... where X is a number or a parameter
                Emit(block, (byte)HArgumentKind.Expression, index);
                int countOffset = block.Code.Count;
                Emit(block, 0, index);
                int sign = (Accept('-') ? -1 : 1);
                do
                {
                    index = CharIndex();
                    c = Next();
                    if (IsDigit(c))
                    {
                        string digits = c.ToString();
                        while (IsDigit(Peek())) digits += Next();
                        int number;
                        if (Int32.TryParse(digits, out number) == false) Fail("The number is too large.", index);
                        _byteLength++;
                        Emit(block, (byte)HTermKind.Number, index);
                        EmitInt32(block, sign * number, index);
                    }
                    else if (IsParameterName(c))
                    {
                        Emit(block, (byte)(sign < 0 ? HTermKind.NegatedParameter : HTermKind.Parameter), index);
                        Emit(block, GetParameterIndex(c, index, parameters), index);
                    }
                    else
                    {
                        Fail("A number or a parameter is expected.", index);
                    }
                    block.Code[countOffset]++;
                    sign = (Accept('+') ? 1 : (Accept('-') ? -1 : 0));
                }
                while (sign != 0);
            }
            else if (IsParameterName(c) && (next == ',' || next == ')'))
            {
                // a parameter passed on as it is, statements or a number
                Next();
                Emit(block, (byte)HArgumentKind.Parameter, index);
                Emit(block, GetParameterIndex(c, index, parameters), index);
            }
            else
            {
                // statements, run in the caller's context
                var statements = new Block();
                _blocks.Add(statements);
                Emit(block, (byte)HArgumentKind.Statements, index);
                block.Links.Add(new KeyValuePair<int, Block>(block.Code.Count, statements));
                EmitInt32(block, 0, index);
                ParseStatements(statements, parameters, true);
                Emit(statements, (byte)HOpCode.Return, CharIndex());
            }
        }

        private byte GetParameterIndex(char name, int index, List<char> parameters)
        {
            if (parameters.Contains(name) == false) Fail(String.Format("Unknown parameter '{0}'.", name), index);
            return (byte)parameters.IndexOf(name);
        }

        private static bool IsProcedureName(char c)
        {
            return c >= 'a' && c <= 'z';
        }

        private static bool IsParameterName(char c)
        {
            return c >= 'A' && c <= 'Z';
        }

        private static bool IsDigit(char c)
        {
            return c >= '0' && c <= '9';
        }

        private char Peek(int offset = 0)
        {
            return (_position + offset < _line.Count ? _text[_line[_position + offset]] : '\0');
        }

        private char Next()
        {
            char c = Peek();
            _position++;
            if (IsProcedureName(c) || IsParameterName(c)) _byteLength++;
            return c;
        }

        private bool Accept(char c)
        {
            if (Peek() != c) return false;
            Next();
            return true;
        }

        private void Expect(char c)
        {
            if (Accept(c) == false) Fail(String.Format("'{0}' is expected.", c), CharIndex());
        }

        /// <summary>
        /// Gets the index in the text of the next character of the line, or of the line's end.
        /// </summary>
        private int CharIndex()
        {
            return (_position < _line.Count ? _line[_position] : _lineEnd);
        }

        private static void Emit(Block block, byte value, int charIndex)
        {
            block.Code.Add(value);
            block.CharIndices.Add(charIndex);
        }

        private static void EmitInt32(Block block, int value, int charIndex)
        {
            foreach (byte b in BitConverter.GetBytes(value)) Emit(block, b, charIndex);
        }

        private void Fail(string message, int charIndex)
        {
            int line = 1;
            int column = 1;
            for (int i = 0; i < charIndex; i++)
            {
                column = (_text[i] == '\n' ? 1 : column + 1);
                if (_text[i] == '\n') line++;
            }
            throw new HerbertParserException(String.Format("Line {0}, column {1}: {2}", line, column, message));
        }
    }
}
