/*
 * Main window of the visualizer: it loads a single level or a numbered set of levels from a folder
 * (a match), lets the user edit program text for each level, and runs that text in levelViewer
 * either step by step or on a timed worker thread. Per-level data lives in parallel arrays
 * (_levelPrograms, _levelBestPrograms, _levelBestScores) indexed by levelScrollBar.Value, so every
 * load replaces _levels and all three arrays together before ResetControls and UpdateCurrentLevel
 * refresh the screen. Each edit is parsed at once, and the path and score are then recomputed off
 * the UI thread through BeginInvoke, with Invoke for the repaint. Program menu items hold the
 * action logic; toolbar buttons forward to them with PerformClick and copy their Enabled state
 * through EnabledChanged handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace HerbertDotNet.Visualizer
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class MainForm :
        Form
    {
        /// <summary>
        /// Base address passed to the update check and quoted in the feedback message box.
        /// </summary>
        protected const string _projectWebSiteUrl = "http://project.example/";
        /// <summary>
        /// Limit on the speed exponent in both directions, so _executionSpeed stays within -12..12
        /// and the step rate within 2^-12..2^12 of the base rate.
        /// </summary>
        protected const int _maxExecutionSpeed = 12;

        /// <summary>
        /// Power-of-two exponent of the run speed; 0 means one step every 50 ms. It is changed by
        /// the speed menu items and turned into timing values by UpdateExecutionSpeed.
        /// </summary>
        protected int _executionSpeed;
        /// <summary>
        /// Milliseconds the worker thread sleeps before each cycle; it is 0 at high speeds, where
        /// _executionStepsPerCycle grows instead.
        /// </summary>
        protected int _executionStepInterval;
        /// <summary>
        /// Number of program steps the worker thread takes after each sleep; it is at least 1.
        /// </summary>
        protected int _executionStepsPerCycle;
        /// <summary>
        /// Thread running ExecuteProgram; null until the first run, and kept alive across pause and
        /// resume.
        /// </summary>
        protected Thread _executionThread;
        /// <summary>
        /// Set by the UI thread and read by the worker on every step; while true the worker keeps
        /// sleeping and repainting but takes no steps.
        /// </summary>
        protected bool _executionPaused;
        /// <summary>
        /// Score of the latest run or background path computation; UpdateScores compares it with
        /// the level's best.
        /// </summary>
        protected int _programLastScore;
        /// <summary>
        /// Parse result of the last successful parse; its InstructionCharIndices maps a program
        /// counter to a character index in the code box for trace selection.
        /// </summary>
        protected HParseInfo _programParseInfo;

        /// <summary>
        /// Levels loaded now; ResetLevel always puts one blank level here, and the load methods
        /// replace the list only when loading succeeds.
        /// </summary>
        protected List<HerbertLevel> _levels;
        /// <summary>
        /// Current program text per level, the same length as _levels; entries are null until that
        /// level is edited or solutions are loaded.
        /// </summary>
        protected string[] _levelPrograms;
        /// <summary>
        /// Text of the highest-scoring program per level, saved by UpdateScores and used by the
        /// revert commands and SaveSolutions.
        /// </summary>
        protected string[] _levelBestPrograms;
        /// <summary>
        /// Highest score reached per level; their sum is the match total on the info strip.
        /// </summary>
        protected int[] _levelBestScores;
        /// <summary>
        /// True while the user is editing code; UpdateTrace then leaves the code box selection
        /// alone. Running, stepping and finishing set it back to false.
        /// </summary>
        protected bool _editingCode;

        /// <summary>
        /// Delegate types used to marshal calls with Control.Invoke and to start
        /// UpdateBackgroundPath with BeginInvoke.
        /// </summary>
        protected delegate bool NextProgramStepDelegate();
        protected delegate void ProgramFinishedDelegate(bool stopped);
        protected delegate void UpdateBackgroundPathDelegate();

        /// <summary>
        /// A segment between two grid points, used to draw each segment of the background path only
        /// once.
        /// </summary>
        protected struct PathConnection
        {
            public HPoint Point1;
            public HPoint Point2;

            /// <summary>
            /// == compares the points in order, while Equals also matches a reversed pair;
            /// List.Contains uses Equals, so walking back along a segment counts as the same
            /// segment.
            /// </summary>
            public static bool operator ==(PathConnection a, PathConnection b)
            {
                return (a.Point1 == b.Point1 && a.Point2 == b.Point2);
            }

            public static bool operator !=(PathConnection a, PathConnection b)
            {
                return !(a == b);
            }

            /// <summary>
            /// Stores the two end points as given; order matters only to == and !=.
            /// </summary>
            public PathConnection(HPoint point1, HPoint point2)
            {
                Point1 = point1;
                Point2 = point2;
            }

            public override bool Equals(object obj)
            {
                // Unboxing throws if obj is null or of another type; here only
                // List<PathConnection>.Contains calls it, with PathConnection values.
                PathConnection other = (PathConnection)obj;
                return ((Point1 == other.Point1 && Point2 == other.Point2) || (Point1 == other.Point2 && Point2 == other.Point1));
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Only builds the controls; the level data and timing fields are set in MainForm_Load.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads a file in the layout SaveSolutions writes: a "levelN" header, then a first
        /// [section] holding the current program and a second holding the best program. Lines
        /// before the first header are ignored, lines are trimmed, and best scores are not read, so
        /// only text comes back. For example, "level1", "[section]", "F", "L", "[/section]" sets
        /// _levelPrograms[1] to "F" + NewLine + "L".
        /// </summary>
        protected void LoadSolutions()
        {
            try
            {
                using (var loadFile = new StreamReader(loadSolutionsFileDialog.FileName))
                {
                    string line;
                    int lineIndex = 0;
                    int levelIndex = -1;
                    int sectionIndex = -1;
                    System.Text.StringBuilder builder = null;
                    while (true)
                    {
                        line = loadFile.ReadLine();
                        // Line numbers start at 1 so they match what a text editor shows in the
                        // error message.
                        lineIndex++;
                        if (line == null)
                        {
                            break;
                        }
                        else
                        {
                            line = line.Trim();
                            // Requires at least one character after "level"; the header check
                            // ignores case. The FormatException of a non-number is caught below.
                            if (line.Length >= 6 && line.Substring(0, 5).ToLower() == "level")
                            {
                                // "level2" parses to 2; int.Parse also accepts "level 2" because
                                // it skips surrounding spaces. Levels read before an invalid
                                // header have already been written into the arrays when the error
                                // is thrown.
                                levelIndex = int.Parse(line.Substring(5));
                                if (levelIndex < 0 || levelIndex > _levels.Count - 1)
                                {
                                    throw new IOException(String.Format(
                                        "Error reading line {0}.\r\n" +
                                        "Invalid level number ({1}). The specified level does not exist in the currently loaded set of levels.",
                                        lineIndex, levelIndex));
                                }
                                // Each header starts a fresh section count and buffer, so text
                                // from the previous level cannot leak into this one.
                                sectionIndex = -1;
                                builder = new StringBuilder();
                            }
                            else if (levelIndex != -1)
                            {
                                if (line.ToLower() == "[section]")
                                {
                                    // The first [section] of a level gets index 0 and the second
                                    // index 1; the tag is matched without regard to case.
                                    sectionIndex++;
                                }
                                else if (line.ToLower() == "[/section]")
                                {
                                    // Only indexes 0 and 1 are stored; text of any other section
                                    // is not assigned.
                                    switch (sectionIndex)
                                    {
                                        case 0:
                                            _levelPrograms[levelIndex] = builder.ToString();
                                            builder = new StringBuilder();
                                            break;
                                        case 1:
                                            _levelBestPrograms[levelIndex] = builder.ToString();
                                            builder = new StringBuilder();
                                            break;
                                    }
                                }
                                else
                                {
                                    // Lines are joined with Environment.NewLine and only the first
                                    // line has no prefix. An empty line added to an empty buffer
                                    // adds nothing, so blank lines at the start of a section are
                                    // dropped.
                                    builder.Append((builder.Length > 0 ? Environment.NewLine : String.Empty) + line);
                                }
                            }
                        }
                    }
                }
                // Refreshes the shown level; setting the code box text from the loaded program
                // sets off parsing and path recomputation.
                UpdateCurrentLevel(); // update interface
                // Lets Save Solutions write straight back to the file just loaded without showing
                // a dialog.
                saveSolutionsFileDialog.FileName = loadSolutionsFileDialog.FileName; // automatically set save solutions to output to the load solutions file... just for convenience
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException)
            {
                generalStatusLabel.Text = "Error loading solutions";
                MessageBox.Show("Error loading solutions from file.\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Overwrites the chosen file with every level as a header, two sections and a blank line.
        /// A null program is written as an empty line, which LoadSolutions reads back as an empty
        /// string rather than null.
        /// </summary>
        protected void SaveSolutions()
        {
            try
            {
                using (var saveFile = new StreamWriter(saveSolutionsFileDialog.FileName))
                {
                    for (int levelIndex = 0; levelIndex < _levels.Count; levelIndex++)
                    {
                        // The header uses the 0-based index, the same range LoadSolutions checks
                        // against _levels.
                        saveFile.WriteLine("level{0}", levelIndex);
                        saveFile.WriteLine("[section]");
                        saveFile.WriteLine(_levelPrograms[levelIndex]);
                        saveFile.WriteLine("[/section]");
                        saveFile.WriteLine("[section]");
                        saveFile.WriteLine(_levelBestPrograms[levelIndex]);
                        saveFile.WriteLine("[/section]");
                        saveFile.WriteLine();
                    }
                }
                generalStatusLabel.Text = "Solutions saved";
            }
            catch (IOException ex)
            {
                generalStatusLabel.Text = "Error saving solutions";
                MessageBox.Show("Error saving solutions to file.\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// FromFile runs before any field is assigned, so an IOException leaves the loaded levels,
        /// programs and scores unchanged, and the catch only reports the error.
        /// </summary>
        protected void LoadLevel()
        {
            try
            {
                // load level from file; the loaded levels stay if it fails
                _levels = new List<HerbertLevel> { HerbertLevel.FromFile(loadLevelDialog.FileName) };
                // Single-level arrays; ResetControls then sets the scroll bar to a range of one
                // value.
                _levelPrograms = new string[1];
                _levelBestPrograms = new string[1];
                _levelBestScores = new int[1];
                // Cleared so UpdateScores cannot credit the previous level's score to the new
                // level.
                _programLastScore = 0;
                ResetControls();
            }
            catch (IOException ex)
            {
                generalStatusLabel.Text = "Error loading level from file";
                MessageBox.Show("Error loading level from file.\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads level1.txt, level2.txt and so on from the chosen folder and stops at the first
        /// missing number; with level1, level2 and level4 present only two levels load. File
        /// numbers start at 1, while array indexes start at 0.
        /// </summary>
        protected void LoadMatch()
        {
            try
            {
                // load match from folder; the loaded levels stay if it fails
                var levels = new List<HerbertLevel>();
                int levelIndex = 0;
                while (true)
                {
                    levelIndex++;
                    var levelFile = Path.Combine(loadMatchDialog.SelectedPath, String.Format("level{0}.txt", levelIndex));
                    if (File.Exists(levelFile) == false) break;
                    levels.Add(HerbertLevel.FromFile(levelFile));
                }
                // An empty folder is reported through the same IOException path, leaving the
                // current levels in place.
                if (levels.Count == 0) throw new IOException("Cannot find any level files in the specified match directory.");
                _levels = levels;
                _levelPrograms = new string[_levels.Count];
                _levelBestPrograms = new string[_levels.Count];
                _levelBestScores = new int[_levels.Count];
                _programLastScore = 0;
                ResetControls();
            }
            catch (IOException ex)
            {
                generalStatusLabel.Text = "Error loading match levels from files";
                MessageBox.Show("Error loading levels of match from files.\r\n\r\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces everything with one blank level. The running program is stopped first because
        /// the worker thread steps levelViewer, whose level is about to change.
        /// </summary>
        protected void ResetLevel()
        {
            programStopToolStripMenuItem.PerformClick();
            _levels = new List<HerbertLevel>();
            // The blank level starts the robot at the centre of its 25x25 grid.
            _levels.Add(new HerbertLevel { StartPosition = new HPoint(12, 12) });
            _levelPrograms = new string[1];
            _levelBestPrograms = new string[1];
            _levelBestScores = new int[1];
            _programLastScore = 0;
            // An empty file name makes the single-level title empty, which UpdateCurrentLevel
            // shows as "(empty level)".
            loadLevelDialog.FileName = String.Empty;
            // The match folder dialog starts at the folder from the settings, and that path also
            // names the match in the title.
            loadMatchDialog.SelectedPath = Properties.Settings.Default.DefaultMatchesPath;
            levelViewer.Level = _levels[0];
            // Clears the viewer's recorded run states for the blank level.
            levelViewer.Reset();
            ResetControls();
        }

        /// <summary>
        /// Fits the scroll bar to the loaded levels. Since LargeChange is 1 in the designer, the
        /// highest value the bar reaches equals Maximum, so 5 levels give values 0..4. Setting
        /// Value to 0 raises ValueChanged only if the value changes.
        /// </summary>
        protected void ResetControls()
        {
            levelScrollBar.Maximum = _levels.Count - 1;
            levelScrollBar.Value = 0;
            // The match total appears only when more than one level is loaded.
            totalScoreToolStripLabel.Visible = _levels.Count > 1;
            // The newly shown code counts as being edited, so no trace selection is made in it
            // until the program is run or stepped.
            _editingCode = true;
            UpdateCurrentLevel();
        }

        protected void UpdateCurrentLevel()
        {
            // One level shows the file name; a match shows position and folder name, for example
            // "Level 2/5 (round3)" for the second of five levels in a folder named round3.
            levelNameToolStripLabel.Text = (_levels.Count == 1 ?
                loadLevelDialog.SafeFileName :
                String.Format("Level {0}/{1} ({2})", levelScrollBar.Value + 1, _levels.Count,
                    loadMatchDialog.SelectedPath.Substring(loadMatchDialog.SelectedPath.LastIndexOf(Path.DirectorySeparatorChar) + 1)));
            if (levelNameToolStripLabel.Text == String.Empty)
            {
                levelNameToolStripLabel.Text = "(empty level)";
            }
            levelViewer.Level = _levels[levelScrollBar.Value];
            // Setting the text normally raises TextChanged, which parses the program and gives it
            // to levelViewer.
            codeTextBox.Text = _levelPrograms[levelScrollBar.Value];
            UpdateProgramLength();
            UpdateScores();
        }

        /// <summary>
        /// Turns the speed exponent into a sleep time and a step count. The interval is 50 /
        /// 2^speed ms: speed 0 gives 50 ms and 1 step, speed -2 gives 200 ms, speed 3 gives 6.25,
        /// cast to 6 ms. Below 1 ms the sleep becomes 0 and the steps per cycle rise: speed 7 gives
        /// 0.39 ms, so 0 ms and 2 steps; speed 12 gives 0.0122 ms, so 81 steps.
        /// </summary>
        protected void UpdateExecutionSpeed()
        {
            // constraint execution speed to valid range
            if (_executionSpeed < -1 * _maxExecutionSpeed) _executionSpeed = -1 * _maxExecutionSpeed;
            if (_executionSpeed > _maxExecutionSpeed) _executionSpeed = _maxExecutionSpeed;

            double speedFactor = Math.Pow(2, _executionSpeed);
            double intervalTime = 50 / speedFactor;

            _executionStepInterval = (int)intervalTime;
            _executionStepsPerCycle = (intervalTime < 1 ? (int)(1 / intervalTime) : 1);

            // Label shows a multiplier for fast speeds and a divisor for slow ones: speed 3 reads
            // "Speed: x8", speed -2 reads "Speed: /4".
            executionSpeedToolStripLabel.Text = String.Format("Speed: {1}{0}", Math.Pow(2, Math.Abs(_executionSpeed)), _executionSpeed >= 0 ? "x" : "/");
        }

        /// <summary>
        /// Back is possible after the first recorded state; forward while later states are recorded
        /// or the program has not finished. The toolbar buttons follow through the EnabledChanged
        /// handlers.
        /// </summary>
        protected void UpdateProgramControlButtons()
        {
            programStepBackwardToolStripMenuItem.Enabled = levelViewer.CurrentRunStateIndex > 0;
            programStepForwardToolStripMenuItem.Enabled = (levelViewer.CurrentRunStateIndex < (levelViewer.RunStates.Count - 1) || levelViewer.ProgramFinished == false);
        }

        /// <summary>
        /// Highlights the character of the instruction the current run state points at, using the
        /// parse info from the last successful parse.
        /// </summary>
        protected void UpdateTrace()
        {
            if (_editingCode)
            {
                // do not update trace if currently editing code
                return;
            }
            if (viewTraceExecutionToolStripMenuItem.Checked)
            {
                // select the current instruction in the code text box
                if (levelViewer.CurrentRunStateIndex >= 0 && levelViewer.CurrentRunStateIndex <= levelViewer.RunStates.Count - 1)
                {
                    if (levelViewer.CurrentRunState.ProgramCounter == levelViewer.Program.Code.Length)
                    {
                        // pc is one extra byte compared to code length
                        // i.e. the program has finished executing and pc is on the byte after the end of file
                        codeTextBox.SelectionStart = codeTextBox.TextLength;
                    }
                    else
                    {
                        // select current instruction
                        int selectionStart = _programParseInfo.InstructionCharIndices[levelViewer.CurrentRunState.ProgramCounter];
                        codeTextBox.Select(selectionStart, 1);
                    }
                }
                else
                {
                    codeTextBox.DeselectAll();
                }
            }
            else
            {
                // don't do anything (trace execution not enabled)
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, started through BeginInvoke by the path toggle and by
        /// every code edit. It runs the whole program through the interpreter, turns the states
        /// into a point list for the viewer, and then updates the score; UI repaints go through
        /// Invoke.
        /// </summary>
        protected void UpdateBackgroundPath()
        {
            if (viewDisplayBackgroundPathToolStripMenuItem.Checked)
            {
                if (levelViewer.Program == null)
                {
                    levelViewer.BackgroundPath = null;
                }
                else
                {
                    levelViewer.BackgroundPath = null;
                    // Repaints at once so the old path disappears while the new one is computed.
                    Invoke((MethodInvoker)levelViewer.Refresh);
                    try
                    {
                        HPoint prevDupPoint = new HPoint(-1, -1);
                        // Lazy query: the interpreter runs only when the foreach enumerates it, so
                        // its runtime errors surface inside this try. Consecutive equal positions,
                        // such as states where the robot only turns, are collapsed to one.
                        IEnumerable<HPoint> pathLines =
                            levelViewer.Interpreter.GetProgramRunStates()
                            .Select(state => state.Value.Position)
                            .Where(new Func<HPoint, bool>(delegate(HPoint point)
                            {
                                if (point == prevDupPoint)
                                {
                                    return false;
                                }
                                else
                                {
                                    prevDupPoint = point;
                                    return true;
                                }
                            }));

                        List<HPoint> pathPoints = new List<HPoint>();
                        List<PathConnection> pathConnections = new List<PathConnection>();
                        HPoint prevPathPoint = new HPoint(-1, -1);
                        bool prevDup = false;
                        // Each new segment is added once. After a repeated segment the point it
                        // ended at is added again, so the line jumps from there. Positions A, B,
                        // A, C give segments to A, A-B, then B-A (same as A-B, skipped), then A-C,
                        // and the point list A, B, A, C. The first segment starts at the (-1, -1)
                        // placeholder, which is never drawn.
                        foreach (var pathPoint in pathLines)
                        {
                            PathConnection pathConnection = new PathConnection(prevPathPoint, pathPoint);
                            if (pathConnections.Contains(pathConnection))
                            {
                                prevPathPoint = pathPoint;
                                prevDup = true;
                            }
                            else
                            {
                                pathConnections.Add(pathConnection);
                                if (prevDup)
                                {
                                    prevDup = false;
                                    // double up on the point to make the path look better on self intersections
                                    pathPoints.Add(prevPathPoint);
                                }
                                pathPoints.Add(pathPoint);
                                prevPathPoint = pathPoint;
                            }
                        }
                        // insert thr level start point
                        pathPoints.Insert(0, levelViewer.Level.StartPosition);
                        levelViewer.BackgroundPath = pathPoints;
                    }
                    catch (HerbertRuntimeException)
                    {
                        // ignore errors
                        levelViewer.BackgroundPath = null;
                    }
                }
            }
            else
            {
                levelViewer.BackgroundPath = null;
            }
            GC.Collect();
            // The score is updated here even when the path display is off, so typing updates the
            // score without running the program.
            _programLastScore = levelViewer.GetLastScore();
            // UpdateScores touches controls, so it is marshalled to the UI thread.
            Invoke((MethodInvoker)UpdateScores);
            Invoke((MethodInvoker)levelViewer.Refresh);
        }

        /// <summary>
        /// Program size in bytes against the level's limit, for example "12/30 bytes"; a program
        /// that failed to parse counts as 0 bytes.
        /// </summary>
        protected void UpdateProgramLength()
        {
            int programLength = (levelViewer.Program == null ? 0 : levelViewer.Program.GetByteLength());
            programLengthStatusLabel.Text = String.Format("{0}/{1} bytes", programLength, levelViewer.Level.ProgramMaxByteLength);
        }

        /// <summary>
        /// Only a strictly higher score replaces the best, so matching the best keeps the older
        /// best program. The code box text at that moment becomes the stored best program.
        /// </summary>
        protected void UpdateScores()
        {
            // update last and best scores for level
            if (_programLastScore > _levelBestScores[levelScrollBar.Value])
            {
                _levelBestPrograms[levelScrollBar.Value] = codeTextBox.Text;
                _levelBestScores[levelScrollBar.Value] = _programLastScore;
            }
            levelBestScoreToolStripLabel.Text = String.Format("Best Score: {0}/{1}", _levelBestScores[levelScrollBar.Value], levelViewer.Level.Points);
            // update total score for match
            if (totalScoreToolStripLabel.Visible)
            {
                // Total of the best scores against the total points available; best scores 3, 0
                // and 5 over levels worth 10 each read "Total Score: 8/30".
                totalScoreToolStripLabel.Text = String.Format("Total Score: {0}/{1}", _levelBestScores.Sum(), _levels.Sum(level => level.Points));
            }
            programScoreStatusLabel.Text = String.Format("Score: {0}/{1}", _programLastScore, levelViewer.Level.Points);
        }

        /// <summary>
        /// Worker loop of a run: it sleeps for the interval, then makes up to
        /// _executionStepsPerCycle steps, each on the UI thread through Invoke, and stops after the
        /// cycle in which MoveToNextState returns false. Speed and pause changes are read on every
        /// cycle, so they take effect without restarting the thread.
        /// </summary>
        protected void ExecuteProgram()
        {
            bool cont = true;
            bool stopped = false;
            try
            {
                while (cont)
                {
                    Thread.Sleep(_executionStepInterval);
                    for (int i = 0; i < _executionStepsPerCycle; i++)
                    {
                        if (_executionPaused == false)
                        {
                            // call on main thread
                            cont = (bool)Invoke(new NextProgramStepDelegate(levelViewer.MoveToNextState));
                        }
                    }
                    // call on main thread
                    Invoke((MethodInvoker)levelViewer.Update);
                }
            }
            catch (ThreadAbortException)
            {
                // Stop aborts this thread; the flag keeps ExecutionFinished from showing
                // "Finished".
                stopped = true;
            }
            finally
            {
                // Clears pause so the next Run starts a new thread instead of only resuming.
                _executionPaused = false;
                try
                {
                    // Once the form is closed, Invoke throws ObjectDisposedException, which is
                    // caught and dropped.
                    Invoke(new ProgramFinishedDelegate(ExecutionFinished), stopped);
                }
                catch (ObjectDisposedException)
                {
                    // can't call back to disposed form if application is closed
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after a run ends or is stopped: it records the final score and
        /// puts the Run, Pause and Stop items back in their idle state, which the toolbar copies.
        /// </summary>
        protected void ExecutionFinished(bool stopped)
        {
            _programLastScore = levelViewer.GetLastScore();
            UpdateScores();
            programRunToolStripMenuItem.Enabled = true;
            programRunToolStripMenuItem.Visible = true;
            programPauseToolStripMenuItem.Enabled = false;
            programPauseToolStripMenuItem.Visible = false;
            programStopToolStripMenuItem.Enabled = false;
            codeTextBox.ReadOnly = false;
            _editingCode = false;
            // After a stop the Stop handler has already set the status text, so it is not
            // overwritten.
            if (!stopped)
            {
                generalStatusLabel.Text = "Finished";
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Passes every command key to the base class unchanged.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Adds form-wide keys: Ctrl+Backspace reverts to the best program, the media play/pause
        /// key toggles between Run and Pause, and media stop stops. The key is always passed on to
        /// the base class as well.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Back))
            {
                programRevertToBestToolStripMenuItem.PerformClick();
            }
            if (keyData == Keys.MediaPlayPause)
            {
                // Run is enabled exactly when nothing is running, so the one key starts or pauses.
                if (programRunToolStripMenuItem.Enabled)
                {
                    programRunToolStripMenuItem.PerformClick();
                }
                else
                {
                    programPauseToolStripMenuItem.PerformClick();
                }
            }
            if (keyData == Keys.MediaStop)
            {
                programStopToolStripMenuItem.PerformClick();
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Compares the released version with this assembly's major.minor.build, ignoring the
        /// revision; for example a latest version of 1.3.0 against 1.2.5 offers the download.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void CheckForUpdatesCompleted(CheckForUpdatesCompletedEventArgs e, bool showNoUpdatesMessage)
        {
            Version assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            Version applicationVersion = new Version(assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build);
            if (e.LatestReleaseVersion > applicationVersion)
            {
                DialogResult result = MessageBox.Show(
                    String.Format("There is an update available to download.\r\n" +
                        "Would you like to visit the web page to download this update now?\r\n\r\n" +
                        "Latest version: {0}\r\n" +
                        "Current version: {1}\r\n",
                        e.LatestReleaseVersion.ToString(), applicationVersion.ToString()),
                        Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (result != DialogResult.Yes)
                {
                    // user cancelled... do nothing
                    return;
                }
                // launch web page
                WebHelper.LaunchUrl(e.LatestReleaseUrl);
            }
            else
            {
                // Startup checks pass false, so nothing is shown when already up to date.
                if (showNoUpdatesMessage)
                {
                    MessageBox.Show(
                        String.Format("There are no updates available to download.\r\n\r\n" +
                            "Current (latest) version: {0}\r\n",
                            applicationVersion.ToString()),
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        #region Form Events

        /// <summary>
        /// Startup order matters: the interpreter limit and speed are set first, then ResetLevel
        /// sets up the level fields, so a failed load from the command line still leaves one blank
        /// level.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // set up execution controls
            levelViewer.Interpreter.MaxIterations = (int)Properties.Settings.Default.ExecutionMaxIterations;
            _executionSpeed = 0;
            _executionPaused = false;
            UpdateExecutionSpeed();

            // set up default level
            ResetLevel();

            // check command line args
            string[] arguments = Environment.GetCommandLineArgs();
            if (arguments.Length >= 2)
            {
                // The first argument is loaded as a match when it names a folder, and otherwise as
                // a single level file.
                if (Directory.Exists(arguments[1]) == true)
                {
                    // load specified match
                    loadMatchDialog.SelectedPath = arguments[1];
                    LoadMatch();
                }
                else
                {
                    // load specified level
                    loadLevelDialog.FileName = arguments[1];
                    LoadLevel();
                }
            }
            // check for updates on startup (if required)
            if (Properties.Settings.Default.CheckForUpdatesOnStartup == true)
            {
                // The startup handler is one-shot; once it has reported, it subscribes the normal
                // handler for later manual checks.
                WebHelper.CheckForUpdatesCompleted += WebHelper_StartupCheckForUpdatesCompleted;
                WebHelper.CheckForUpdatesAsync(_projectWebSiteUrl);
            }
            else
            {
                // without the startup check, manual checks report from the start
                WebHelper.CheckForUpdatesCompleted += WebHelper_CheckForUpdatesCompleted;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a match asks to save solutions before closing, and only with the setting on; a
            // single level closes without asking.
            if (_levels.Count > 1 && Properties.Settings.Default.PromptToSaveSolutionsOnExit)
            {
                // Yes saves through the Save menu item, which asks for a file when none is set;
                // Cancel keeps the form open; No closes without saving.
                switch (MessageBox.Show(
                    "Would you like to save the solutions (current and best) for the loaded match before exiting?",
                    Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        levelSaveSolutionsToolStripMenuItem.PerformClick();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Stops a running worker and stores the View toggles in the settings, which the designer
        /// reads back as their initial check states.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // stop execution thread if still running
            if (_executionThread != null && _executionThread.IsAlive)
            {
                _executionThread.Abort();
            }
            // save settings
            Properties.Settings.Default.MainFormTraceExecution = viewTraceExecutionToolStripMenuItem.Checked;
            Properties.Settings.Default.MainFormDisplayPath = viewDisplayBackgroundPathToolStripMenuItem.Checked;
            Properties.Settings.Default.MainFormShowToolBar = viewToolBarToolStripMenuItem.Checked;
            Properties.Settings.Default.MainFormShowStatusBar = viewStatusBarToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
        }

        #endregion

        #region Level Tool Strip Events

        private void levelResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetLevel();
        }

        private void levelLoadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog keeps the chosen file name, which LoadLevel reads and UpdateCurrentLevel
            // shows as the title.
            DialogResult result = loadLevelDialog.ShowDialog();
            if (result != DialogResult.OK)
            {
                // user cancelled
                return;
            }
            LoadLevel();
        }

        private void levelLoadMatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SelectedPath stays set after the dialog closes and is used by LoadMatch and for the
            // match title.
            DialogResult result = loadMatchDialog.ShowDialog();
            if (result != DialogResult.OK)
            {
                // user cancelled
                return;
            }
            LoadMatch();
        }

        /// <summary>
        /// Clears the current program of every level but keeps best programs and scores, so Revert
        /// can bring them back.
        /// </summary>
        private void levelClearSolutionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dr = MessageBox.Show(
                "Are you sure you want to clear all solutions for the currently load levels?\r\n" +
                "The best solutions for each level will still be stored.",
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr != DialogResult.Yes) return;

            for (int i = 0; i < _levels.Count; i++)
            {
                _levelPrograms[i] = null;
            }
            // The shown level's code box becomes empty and its program is parsed again.
            UpdateCurrentLevel(); // update display
        }

        private void levelLoadSolutionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = loadSolutionsFileDialog.ShowDialog();
            if (result != DialogResult.OK)
            {
                // user cancelled
                return;
            }
            LoadSolutions();
        }

        private void levelSaveSolutionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No file chosen yet sends the user to Save As; after a load or a first save the name
            // is set and saving goes straight to that file.
            if (saveSolutionsFileDialog.FileName == String.Empty)
            {
                levelSaveSolutionsAsToolStripMenuItem.PerformClick();
            }
            else
            {
                SaveSolutions();
            }
        }

        private void levelSaveSolutionsAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = saveSolutionsFileDialog.ShowDialog();
            if (result != DialogResult.OK)
            {
                // user cancelled
                return;
            }
            SaveSolutions();
        }

        #endregion

        #region Program Tool Strip Events

        /// <summary>
        /// Resume only clears the pause flag, since the worker thread is still alive. Otherwise a
        /// finished run is reset to its start before a new worker thread is started. The code box
        /// is made read-only while running, so the program cannot change under the worker.
        /// </summary>
        private void programRunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_executionPaused)
            {
                _executionPaused = false;
            }
            else
            {
                // check to see if execution has finished, and reset if it has
                if (levelViewer.CurrentRunStateIndex == levelViewer.RunStates.Count - 1)
                {
                    levelViewer.Reset();
                }
                // start execution thread
                _executionThread = new Thread(new ThreadStart(ExecuteProgram));
                _executionThread.Start();
            }
            // set controls
            programRunToolStripMenuItem.Enabled = false;
            programRunToolStripMenuItem.Visible = false;
            programPauseToolStripMenuItem.Enabled = true;
            programPauseToolStripMenuItem.Visible = true;
            programStopToolStripMenuItem.Enabled = true;
            codeTextBox.ReadOnly = true;
            _editingCode = false;
            generalStatusLabel.Text = "Running...";
        }

        private void programRunToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the toolbar Run button enabled in step with the menu item.
            runToolStripButton.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        private void programRunToolStripMenuItem_VisibleChanged(object sender, EventArgs e)
        {
            runToolStripButton.Visible = ((ToolStripMenuItem)sender).Enabled;
        }

        private void programPauseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The worker stays alive and keeps sleeping; only stepping stops.
            _executionPaused = true;
            programRunToolStripMenuItem.Enabled = true;
            programRunToolStripMenuItem.Visible = true;
            programPauseToolStripMenuItem.Enabled = false;
            programPauseToolStripMenuItem.Visible = false;
            generalStatusLabel.Text = "Paused";
        }

        private void programPauseToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            pauseToolStripButton.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        private void programPauseToolStripMenuItem_VisibleChanged(object sender, EventArgs e)
        {
            pauseToolStripButton.Visible = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// If the worker is alive, aborting it leads to ExecutionFinished through its finally
        /// block; otherwise the controls are reset here directly with stopped set. Either way the
        /// viewer returns to the first state.
        /// </summary>
        private void programStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // stop execution thread if currently executing
            if (_executionThread != null && _executionThread.IsAlive)
            {
                _executionThread.Abort();
            }
            else
            {
                ExecutionFinished(true);
            }
            // reset level display
            levelViewer.Reset();
            generalStatusLabel.Text = "Ready";
            errorToolTip.SetToolTip(statusStrip, null); // clear error tooltip (if any)
        }

        private void programStopToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            stopToolStripButton.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// Shift steps back repeatedly until MoveToPreviousState returns false, that is, to the
        /// first state. _editingCode is cleared so the trace selection follows.
        /// </summary>
        private void programStepBackwardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _editingCode = false;
            if ((ModifierKeys & Keys.Shift) != 0)
            {
                while (levelViewer.MoveToPreviousState()) ;
            }
            else
            {
                levelViewer.MoveToPreviousState();
            }
        }

        private void programStepBackwardToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            stepBackwardToolStripButton.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// Shift runs forward to the end at once on the UI thread, without the timed worker.
        /// </summary>
        private void programStepForwardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _editingCode = false;
            if ((ModifierKeys & Keys.Shift) != 0)
            {
                while (levelViewer.MoveToNextState()) ;
            }
            else
            {
                levelViewer.MoveToNextState();
            }
        }

        private void programStepForwardToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            stepForwardToolStripButton.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// Shift makes a big jump: from a positive speed to 0, otherwise to the minimum, so speed 3
        /// becomes 0 and speed 0 becomes -12. UpdateExecutionSpeed clamps a plain decrement.
        /// </summary>
        private void programDecreaseSpeedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((ModifierKeys & Keys.Shift) != 0)
            {
                _executionSpeed = (_executionSpeed > 0 ? 0 : -_maxExecutionSpeed);
            }
            else
            {
                _executionSpeed--;
            }
            UpdateExecutionSpeed();
        }

        private void programDecreaseSpeedToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            decreaseSpeedToolStripButton.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// Shift makes a big jump: from a negative speed to 0, otherwise to the maximum, so speed
        /// -4 becomes 0 and speed 0 becomes 12.
        /// </summary>
        private void programIncreaseSpeedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((ModifierKeys & Keys.Shift) != 0)
            {
                _executionSpeed = (_executionSpeed < 0 ? 0 : _maxExecutionSpeed);
            }
            else
            {
                _executionSpeed++;
            }
            UpdateExecutionSpeed();
        }

        private void programIncreaseSpeedToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            increaseSpeedToolStripButton.Enabled = ((ToolStripMenuItem)sender).Enabled;
        }

        /// <summary>
        /// Does nothing when the level has no best program yet. Setting the text parses it and
        /// recomputes the path, and because the score equals the stored best, UpdateScores leaves
        /// the best unchanged.
        /// </summary>
        private void programRevertToBestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // restore last saved best program/solution for level
            string bestProgram = _levelBestPrograms[levelScrollBar.Value];
            if (bestProgram != null)
            {
                codeTextBox.Text = bestProgram;
                _programLastScore = _levelBestScores[levelScrollBar.Value];
                UpdateScores();
            }
        }

        /// <summary>
        /// Copies the best program into the current slot of every level that has one, then loads
        /// the shown level's best so its code, score and path are refreshed.
        /// </summary>
        private void programRevertAllToBestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dr = MessageBox.Show("Are you sure you want to revert all levels to their previous best programs?",
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr != DialogResult.Yes) return;

            for (int i = 0; i < _levelBestPrograms.Length; i++)
            {
                // revert back to best programs for each level
                if (_levelBestPrograms[i] != null)
                {
                    _levelPrograms[i] = _levelBestPrograms[i];
                }
            }
            // revert back to best program for current level... to update all info
            var bestProgram = _levelBestPrograms[levelScrollBar.Value];
            if (bestProgram != null)
            {
                codeTextBox.Text = _levelBestPrograms[levelScrollBar.Value];
                _programLastScore = _levelBestScores[levelScrollBar.Value];
            }
            // Labels are refreshed even when the shown level has no best program.
            UpdateScores();
        }

        #endregion

        #region View Tool Strip Events

        private void viewTraceExecutionToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the trace on selects the current instruction at once.
            UpdateTrace();
        }

        private void viewDisplayBackgroundPathToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The path is recomputed on a thread-pool thread; with the toggle off it only clears
            // the path and updates the score.
            var updatePath = new UpdateBackgroundPathDelegate(UpdateBackgroundPath);
            updatePath.BeginInvoke(null, null);
        }

        private void viewToolBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Moves the code box up to the top of its panel when the tool bar is hidden and
            // stretches it to the panel bottom, since the two are anchored rather than docked.
            programToolStrip.Visible = viewToolBarToolStripMenuItem.Checked;
            codeTextBox.SuspendLayout();
            codeTextBox.Top = (programToolStrip.Visible ? programToolStrip.Bottom : 0);
            codeTextBox.Height = programToolStrip.Parent.ClientRectangle.Bottom - codeTextBox.Top;
            codeTextBox.ResumeLayout();
        }

        private void viewStatusBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Resizes the split container to fill the form down to the status bar, or to the
            // bottom when the bar is hidden.
            statusStrip.Visible = viewStatusBarToolStripMenuItem.Checked;
            splitContainer.Height = statusStrip.Parent.ClientRectangle.Bottom - splitContainer.Top - (statusStrip.Visible ? statusStrip.Height : 0);
        }

        #endregion

        #region Help Tool Strip Events

        private void helpGettingStartedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the getting-started wiki page through WebHelper.
            WebHelper.LaunchUrl("http://project.example/Wiki/View.aspx?title=Getting%20Started");
        }

        private const string _projectForumUrl = "http://project.example/Thread/List.aspx";

        private void helpForumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WebHelper.LaunchUrl(_projectForumUrl);
        }

        private void helpSendFeedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string body = String.Format("To send feedback to the developers about this program of report any bug that you have found, " +
                "please visit:\r\n{0}\r\nand make a comment on the appropiate release page or create a new discussion thread.", _projectWebSiteUrl);
            MessageBox.Show(body, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void helpCheckForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The result comes back through whichever handler is subscribed to
            // CheckForUpdatesCompleted at the time.
            WebHelper.CheckForUpdatesAsync(_projectWebSiteUrl);
        }

        private void helpAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var aboutBox = new AboutBox())
            {
                aboutBox.ShowDialog();
            }
        }

        #endregion

        #region WebHelper Events

        /// <summary>
        /// Reports quietly, then swaps itself for the normal handler so later checks always show a
        /// result.
        /// </summary>
        private void WebHelper_StartupCheckForUpdatesCompleted(object sender, CheckForUpdatesCompletedEventArgs e)
        {
            CheckForUpdatesCompleted(e, false);
            WebHelper.CheckForUpdatesCompleted -= WebHelper_StartupCheckForUpdatesCompleted;
            WebHelper.CheckForUpdatesCompleted += WebHelper_CheckForUpdatesCompleted;
        }

        private void WebHelper_CheckForUpdatesCompleted(object sender, CheckForUpdatesCompletedEventArgs e)
        {
            CheckForUpdatesCompleted(e, true);
        }

        #endregion

        #region Settings Tool Strip Events

        /// <summary>
        /// OK saves the settings and applies the new iteration limit to the interpreter; Cancel
        /// reloads the settings to drop any changes the dialog made; other results change nothing.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var settingsForm = new SettingsDialog())
            {
                switch (settingsForm.ShowDialog())
                {
                    case DialogResult.OK:
                        Properties.Settings.Default.Save();
                        levelViewer.Interpreter.MaxIterations = (int)Properties.Settings.Default.ExecutionMaxIterations;
                        break;
                    case DialogResult.Cancel:
                        Properties.Settings.Default.Reload();
                        break;
                }
            }
        }

        #endregion

        #region Level Context Menu Events

        private void levelCopyCurrentViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The clipboard keeps the bitmap itself (Mono reads it only when it is pasted), so it
            // is not disposed here.
            var image = new Bitmap(levelViewer.ClientSize.Width, levelViewer.ClientSize.Height);
            // Captures the viewer as it is drawn now, including the robot and path.
            levelViewer.DrawToBitmap(image, levelViewer.ClientRectangle);
            Clipboard.SetImage(image);
        }

        private void levelCopyLevelImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The clipboard keeps the bitmap itself (Mono reads it only when it is pasted), so it
            // is not disposed here.
            var image = new Bitmap(levelViewer.ClientSize.Width, levelViewer.ClientSize.Height);
            levelViewer.DrawLevelToBitmap(image, levelViewer.ClientRectangle);
            Clipboard.SetImage(image);
        }

        #endregion

        #region Other Events

        private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Gives focus to the split container after the splitter is dragged.
            splitContainer.Select();
        }

        private void splitContainer_DoubleClick(object sender, EventArgs e)
        {
            // Sets the top panel height to the viewer's top plus its width; since the viewer is
            // anchored on all sides, its height then equals its width. With top 25 and width 447
            // the splitter lands at 472.
            splitContainer.SplitterDistance = (levelViewer.Top + levelViewer.Width);
        }

        /// <summary>
        /// Switching levels stops any run, drops the last score so it is not credited to the new
        /// level, and clears the old path before the new level loads.
        /// </summary>
        private void levelScrollBar_ValueChanged(object sender, EventArgs e)
        {
            programStopToolStripMenuItem.PerformClick();
            _programLastScore = 0;
            levelViewer.BackgroundPath = null;
            UpdateCurrentLevel();
        }

        private void levelScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void levelViewer_MouseWheel(object sender, MouseEventArgs e)
        {
            // One wheel notch is 120 units; scrolling down gives a negative delta and moves to the
            // next level, for example -240 moves two levels. The result is clamped to the scroll
            // bar range, and a delta under 120 moves nothing because of integer division.
            levelScrollBar.Value = Math.Min(Math.Max(levelScrollBar.Value - (e.Delta / 120), levelScrollBar.Minimum), levelScrollBar.Maximum);
        }

        private void levelViewer_RuntimeError(object sender, RuntimeErrorEventArgs e)
        {
            // Shows the error in a balloon tooltip on the status strip, with the inner exception's
            // message added in parentheses when there is one.
            generalStatusLabel.Text = "Error executing program";
            errorToolTip.ToolTipTitle = "Error executing program";
            errorToolTip.ToolTipIcon = ToolTipIcon.Error;
            errorToolTip.SetToolTip(statusStrip, e.Error.Message +
                (e.Error.InnerException == null ? String.Empty : "\r\n(" + e.Error.InnerException.Message + ")"));
        }

        /// <summary>
        /// Refreshes the step buttons and the trace selection after each run-state change, whether
        /// it came from stepping or from the worker.
        /// </summary>
        private void levelViewer_CurrentRunStateChanged(object sender, EventArgs e)
        {
            UpdateProgramControlButtons();
            UpdateTrace();
        }

        private void runToolStripButton_Click(object sender, EventArgs e)
        {
            // Toolbar buttons forward to the matching menu items, so each action is written only
            // once.
            programRunToolStripMenuItem.PerformClick();
        }

        private void pauseToolStripButton_Click(object sender, EventArgs e)
        {
            programPauseToolStripMenuItem.PerformClick();
        }

        private void stopToolStripButton_Click(object sender, EventArgs e)
        {
            programStopToolStripMenuItem.PerformClick();
        }

        private void stepBackwardToolStripButton_Click(object sender, EventArgs e)
        {
            programStepBackwardToolStripMenuItem.PerformClick();
        }

        private void stepForwardToolStripButton_Click(object sender, EventArgs e)
        {
            programStepForwardToolStripMenuItem.PerformClick();
        }

        private void decreaseSpeedToolStripButton_Click(object sender, EventArgs e)
        {
            programDecreaseSpeedToolStripMenuItem.PerformClick();
        }

        private void increaseSpeedToolStripButton_Click(object sender, EventArgs e)
        {
            programIncreaseSpeedToolStripMenuItem.PerformClick();
        }

        private void revertToBestProgramtoolStripButton_Click(object sender, EventArgs e)
        {
            programRevertToBestToolStripMenuItem.PerformClick();
        }

        private void revertAllToBestProgramtoolStripButton_Click(object sender, EventArgs e)
        {
            programRevertAllToBestToolStripMenuItem.PerformClick();
        }

        private void codeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(127))
            {
                // hack to stop Ctrl+Backspace from deleting previous word instead of handling key combination
                e.Handled = true;
            }
        }

        private void codeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Every edit is stored in the level's slot at once, so switching levels keeps it, and
            // any earlier error tooltip is cleared.
            _editingCode = true;
            _levelPrograms[levelScrollBar.Value] = codeTextBox.Text;
            generalStatusLabel.Text = "Ready";
            errorToolTip.SetToolTip(statusStrip, null); // clear error tooltip (if any)
            // try parsing program code
            try
            {
                // try parse program code
                levelViewer.Program = HerbertProgram.Parse(codeTextBox.Text, out _programParseInfo);
            }
            catch (HerbertParserException ex)
            {
                // A program that fails to parse leaves the viewer with no program, so its length
                // shows as 0 and the path is cleared.
                levelViewer.Program = null;
                generalStatusLabel.Text = "Error parsing H code";
                errorToolTip.ToolTipTitle = "Error parsing program code";
                errorToolTip.ToolTipIcon = ToolTipIcon.Error;
                errorToolTip.SetToolTip(statusStrip, ex.Message + (ex.InnerException == null ? String.Empty : "\r\n(" + ex.InnerException.Message + ")"));
            }
            UpdateProgramLength();
            UpdateProgramControlButtons();
            // update path in background
            var updatePath = new UpdateBackgroundPathDelegate(UpdateBackgroundPath);
            // The path and score are recomputed on a thread-pool thread so typing is not blocked
            // by running the program.
            updatePath.BeginInvoke(null, null);
        }

        private void codeSelectionTimer_Tick(object sender, EventArgs e)
        {
            // Shows the caret position, as a character index, every 50 ms, since the code box has
            // no event for caret moves.
            charToolStripStatusLabel.Text = String.Format("Ch {0}", codeTextBox.SelectionStart);
        }

        #endregion
    }
}
