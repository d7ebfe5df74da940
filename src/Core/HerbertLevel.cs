using System;
using System.Collections.Generic;
using System.IO;

namespace HerbertDotNet
{
    /// <summary>
    /// A Herbert level: a grid of points with walls and buttons, the robot's start, the level's
    /// points and the largest program size in bytes that solves it in full.
    /// </summary>
    public class HerbertLevel
    {
        [Flags]
        public enum Tile
        {
            Empty = 0,
            WallTop = 1,
            WallBottom = 2,
            WallLeft = 4,
            WallRight = 8,
            /// <summary>A white button, pressed when the robot arrives on it.</summary>
            Button = 16,
            /// <summary>A gray button, which releases every pressed white button.</summary>
            Blocker = 32
        }

        /// <summary>
        /// Initializes a blank 25×25 level.
        /// </summary>
        public HerbertLevel()
        {
            Tiles = new Tile[25, 25];
        }

        /// <summary>
        /// Gets the tiles, indexed [x, y].
        /// </summary>
        public Tile[,] Tiles { get; private set; }

        public HPoint StartPosition { get; set; }

        public int Points { get; set; }

        public int ProgramMaxByteLength { get; set; }

        /// <summary>
        /// Loads a level file: a grid of equal lines ('.' empty, 'w' white button, 'g' gray button,
        /// '*' wall, 'u' the robot's start), then a line with the points and a line with the
        /// largest program size in bytes.
        /// </summary>
        /// <exception cref="IOException">The file cannot be read or breaks the format.</exception>
        public static HerbertLevel FromFile(string path)
        {
            var lines = new List<string>(File.ReadAllLines(path));
            while (lines.Count > 0 && lines[lines.Count - 1].Trim() == String.Empty)
            {
                lines.RemoveAt(lines.Count - 1);
            }
            int height = lines.Count - 2;
            if (height < 1)
            {
                throw new IOException(String.Format("Line {0}: the level needs a grid, then its points and its maximum program size.", lines.Count + 1));
            }
            int width = lines[0].TrimEnd().Length;
            var level = new HerbertLevel { Tiles = new Tile[width, height] };
            bool startFound = false;
            for (int y = 0; y < height; y++)
            {
                string line = lines[y].TrimEnd();
                if (line.Length != width)
                {
                    throw new IOException(String.Format("Line {0}: the grid's lines must all be {1} characters long.", y + 1, width));
                }
                for (int x = 0; x < width; x++)
                {
                    switch (line[x])
                    {
                        case '.':
                        case '*':
                            break;
                        case 'w':
                            level.Tiles[x, y] = Tile.Button;
                            break;
                        case 'g':
                            level.Tiles[x, y] = Tile.Blocker;
                            break;
                        case 'u':
                            level.StartPosition = new HPoint(x, y);
                            startFound = true;
                            break;
                        default:
                            throw new IOException(String.Format("Line {0}: unknown character '{1}' in the grid.", y + 1, line[x]));
                    }
                }
            }
            if (startFound == false)
            {
                throw new IOException(String.Format("Line {0}: the grid has no start position ('u').", height));
            }
            // Each wall point gets a flag for each wall point beside it, so the walls are drawn
            // as connected strokes.
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (lines[y][x] != '*') continue;
                    if (y > 0 && lines[y - 1][x] == '*') level.Tiles[x, y] |= Tile.WallTop;
                    if (y < height - 1 && lines[y + 1][x] == '*') level.Tiles[x, y] |= Tile.WallBottom;
                    if (x > 0 && lines[y][x - 1] == '*') level.Tiles[x, y] |= Tile.WallLeft;
                    if (x < width - 1 && lines[y][x + 1] == '*') level.Tiles[x, y] |= Tile.WallRight;
                }
            }
            level.Points = ParseNumber(lines[height], height + 1);
            level.ProgramMaxByteLength = ParseNumber(lines[height + 1], height + 2);
            return level;
        }

        private static int ParseNumber(string line, int lineNumber)
        {
            int number;
            if (Int32.TryParse(line.Trim(), out number) == false)
            {
                throw new IOException(String.Format("Line {0}: '{1}' is not a number.", lineNumber, line.Trim()));
            }
            return number;
        }

        /// <summary>
        /// Gets whether the robot may enter the grid point; it can't enter a wall point or leave
        /// the grid.
        /// </summary>
        internal bool CanEnter(HPoint point)
        {
            return point.X >= 0 && point.Y >= 0 && point.X < Tiles.GetLength(0) && point.Y < Tiles.GetLength(1) &&
                (Tiles[point.X, point.Y] & (Tile.WallTop | Tile.WallBottom | Tile.WallLeft | Tile.WallRight)) == 0;
        }
    }
}
