/*
 * Drives the main form through typing, running, pausing, stepping, tracing, speed changes and
 * runtime errors, checking status labels, menu states and the viewer's run states after each
 * action. Each action is made through helpers inherited from the fixture. Every read of form or
 * viewer state goes through UiThread.Run or UiThread.WaitFor, so it happens on the thread that
 * owns the form. Where the form finishes work later, the test polls with WaitFor instead of
 * asserting at once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HerbertDotNet.Visualizer.Tests
{
    public class ProgramRunTests : MainFormFixture
    {
        public ProgramRunTests()
        {
            // xUnit builds a new instance for every test, so each test starts with this level
            // freshly written and loaded.
            LoadLevel(WriteLevel("level.txt", Level));
        }

        [Fact]
        public void TypingShowsTheSizeOrTheSyntaxError()
        {
            TypeCode("a(A):sa(A-1)\na(4)");
            Assert.Equal("8/10 bytes", Text("programLengthStatusLabel"));
            Assert.Equal("Ready", Text("generalStatusLabel"));

            // An unclosed call fails at column 3. The length drops to 0 and the viewer's program
            // becomes null rather than keeping the previous valid one.
            TypeCode("a(");
            Assert.Equal("Error parsing H code", Text("generalStatusLabel"));
            Assert.Equal("Line 1, column 3: ')' is expected.", ErrorToolTip());
            Assert.Equal("0/10 bytes", Text("programLengthStatusLabel"));
            Assert.Null(UiThread.Run(() => Viewer.Program));
        }

        [Fact]
        public void DisplayPathDrawsTheWholeRunAndScoresIt()
        {
            TypeCode("ss");

            // Polls until both the path and the score are set. Two s moves give three points, the
            // start (1,2) then (1,1) and (1,0).
            UiThread.WaitFor(() => Viewer.BackgroundPath != null && Field<ToolStripStatusLabel>("programScoreStatusLabel").Text == "Score: 25/100");
            Assert.Equal(new[] { new HPoint(1, 2), new HPoint(1, 1), new HPoint(1, 0) }, UiThread.Run(() => Viewer.BackgroundPath.ToArray()));
        }

        [Fact]
        public void RunMovesTheRobotPressesButtonsAndScores()
        {
            TypeCode(FullSolution);
            Click("programRunToolStripMenuItem");
            Assert.Equal("Running...", Text("generalStatusLabel"));
            UiThread.WaitFor(() => Field<ToolStripStatusLabel>("generalStatusLabel").Text == "Finished");

            // The test expects one run state for each character of the solution plus the starting
            // state.
            Assert.Equal(FullSolution.Length + 1, UiThread.Run(() => Viewer.RunStates.Count));
            HProgramRunState state = UiThread.Run(() => Viewer.CurrentRunState);
            Assert.Equal(new HPoint(4, 2), state.Position);
            Assert.True(state.PressedButtons[1, 0] && state.PressedButtons[4, 2]);
            Assert.Equal("Score: 100/100", Text("programScoreStatusLabel"));
            Assert.Equal("Best Score: 100/100", Text("levelBestScoreToolStripLabel"));
        }

        [Fact]
        public void PauseAndStopARun()
        {
            // a calls itself forever, so this run never finishes alone and can be paused, resumed
            // and stopped.
            TypeCode("a:sa\na");
            Click("programRunToolStripMenuItem");
            Click("programPauseToolStripMenuItem");
            Assert.Equal("Paused", Text("generalStatusLabel"));
            Assert.True(UiThread.Run(() => Field<ToolStripMenuItem>("programRunToolStripMenuItem").Enabled));

            Click("programRunToolStripMenuItem");
            Assert.Equal("Running...", Text("generalStatusLabel"));
            Click("programStopToolStripMenuItem");
            // Stop is expected to rewind to the first state and make the code editable again.
            UiThread.WaitFor(() => Field<ToolStripMenuItem>("programRunToolStripMenuItem").Enabled);
            Assert.Equal("Ready", Text("generalStatusLabel"));
            Assert.Equal(0, UiThread.Run(() => Viewer.CurrentRunStateIndex));
            Assert.False(UiThread.Run(() => Field<TextBox>("codeTextBox").ReadOnly));
        }

        [Fact]
        public void StepForwardAndBackwardOneMoveAtATime()
        {
            // s then l gives exactly two steps. After the second step the run is at its end, so
            // stepping forward is disabled while stepping backward stays enabled.
            TypeCode("sl");
            UiThread.WaitFor(() => Field<ToolStripMenuItem>("programStepForwardToolStripMenuItem").Enabled);
            Assert.False(UiThread.Run(() => Field<ToolStripMenuItem>("programStepBackwardToolStripMenuItem").Enabled));

            Click("programStepForwardToolStripMenuItem");
            Assert.Equal(new HPoint(1, 1), UiThread.Run(() => Viewer.CurrentRunState.Position));
            Assert.True(UiThread.Run(() => Field<ToolStripMenuItem>("programStepBackwardToolStripMenuItem").Enabled));
            Click("programStepForwardToolStripMenuItem");
            Assert.Equal(HDirection.Left, UiThread.Run(() => Viewer.CurrentRunState.Direction));
            Assert.False(UiThread.Run(() => Field<ToolStripMenuItem>("programStepForwardToolStripMenuItem").Enabled));

            Click("programStepBackwardToolStripMenuItem");
            Assert.Equal(1, UiThread.Run(() => Viewer.CurrentRunStateIndex));
            Assert.True(UiThread.Run(() => Field<ToolStripMenuItem>("programStepForwardToolStripMenuItem").Enabled));

            // the first move can be taken as soon as the program is typed, however long it takes
            Assert.Equal(new HPoint(1, 1), UiThread.Run(() => { TypeCode("a(A):a(A-1)\na(50000)s"); Viewer.MoveToNextState(); return Viewer.CurrentRunState.Position; }));
        }

        [Fact]
        public void TraceSelectsTheNextInstructionAndTheEnd()
        {
            // In "a:s\nal" the text indexes are a=0, :=1, s=2, newline=3, a=4, l=5.
            UiThread.Run(() => Field<ToolStripMenuItem>("viewTraceExecutionToolStripMenuItem").Checked = true);
            TypeCode("a:s\nal");
            UiThread.WaitFor(() => Field<ToolStripMenuItem>("programStepForwardToolStripMenuItem").Enabled);
            var codeTextBox = Field<TextBox>("codeTextBox");

            Click("programStepForwardToolStripMenuItem");
            // After the s inside a runs, the next instruction is the l at index 5, one character
            // long.
            Assert.Equal(new[] { 5, 1 }, UiThread.Run(() => new[] { codeTextBox.SelectionStart, codeTextBox.SelectionLength }));
            Click("programStepForwardToolStripMenuItem");
            // After the last instruction the selection sits at 6, the end of the text.
            Assert.Equal(6, UiThread.Run(() => codeTextBox.SelectionStart));
        }

        [Fact]
        public void SpeedGoesUpAndDownWithinItsRange()
        {
            Click("programIncreaseSpeedToolStripMenuItem");
            Assert.Equal("Speed: x2", Text("executionSpeedToolStripLabel"));
            // From x2, three decreases go x1, /2, /4.
            for (int i = 0; i < 3; i++) Click("programDecreaseSpeedToolStripMenuItem");
            Assert.Equal("Speed: /4", Text("executionSpeedToolStripLabel"));
            // Twenty more halvings would pass /4096, so the speed stays at that lower bound.
            for (int i = 0; i < 20; i++) Click("programDecreaseSpeedToolStripMenuItem");
            Assert.Equal("Speed: /4096", Text("executionSpeedToolStripLabel"));
        }

        [Fact]
        public void RuntimeErrorIsReported()
        {
            // After the single s move, a calls only itself with no further moves. The next step
            // therefore runs into the instruction limit.
            TypeCode("a:a\nsa");
            UiThread.WaitFor(() => Field<ToolStripMenuItem>("programStepForwardToolStripMenuItem").Enabled);

            Click("programStepForwardToolStripMenuItem");

            Assert.Equal("Error executing program", Text("generalStatusLabel"));
            Assert.Contains("more than the maximum of 100000 instructions", ErrorToolTip());
        }
    }
}
