/*
 * Drives a real MainForm through its menus, dialogs and private members, using the MainFormFixture
 * helpers, so each test starts from a shown window with reset settings and a blank level. Actions
 * that open a message box or dialog go through UiThread.RunModal with an answer for each box. The
 * tests then check the texts of those boxes, the status-bar labels and the per-level program
 * arrays. RunToEnd runs a program and waits for the Finished status, which the best-program and
 * score checks need first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HerbertDotNet.Visualizer.Tests
{
    public class MainFormTests : MainFormFixture
    {
        [Fact]
        public void StartShowsABlankLevel()
        {
            Assert.Equal("(empty level)", StartLevelName);
            Assert.Equal("(empty level)", Text("levelNameToolStripLabel"));
            Assert.Equal("Ready", Text("generalStatusLabel"));
            Assert.Equal("Speed: x1", Text("executionSpeedToolStripLabel"));
            Assert.Equal("0/0 bytes", Text("programLengthStatusLabel"));
            HerbertLevel level = UiThread.Run(() => Viewer.Level);
            // The blank level is a 25 by 25 grid with every tile Empty, and its byte count reads
            // 0/0.
            Assert.Equal(new[] { 25, 25 }, new[] { level.Tiles.GetLength(0), level.Tiles.GetLength(1) });
            Assert.True(level.Tiles.Cast<HerbertLevel.Tile>().All(tile => tile == HerbertLevel.Tile.Empty));
        }

        [Fact]
        public void LoadLevelShowsTheLevelAndResetBlanksIt()
        {
            // In this grid, (1, 0) is a '*' with another '*' below it, so it carries WallBottom,
            // and the 'g' at (2, 1) reads as a Blocker. The 30 and the 7 become the best-score
            // total and the byte limit.
            LoadLevel(WriteLevel("walls.txt", "w*.", ".*g", ".u.", "30", "7"));

            Assert.Equal("walls.txt", Text("levelNameToolStripLabel"));
            Assert.Equal("Best Score: 0/30", Text("levelBestScoreToolStripLabel"));
            Assert.Equal("0/7 bytes", Text("programLengthStatusLabel"));
            HerbertLevel level = UiThread.Run(() => Viewer.Level);
            Assert.Equal(HerbertLevel.Tile.Button, level.Tiles[0, 0]);
            Assert.Equal(HerbertLevel.Tile.WallBottom, level.Tiles[1, 0]);
            Assert.Equal(HerbertLevel.Tile.Blocker, level.Tiles[2, 1]);

            // Reset replaces the loaded level and its name with the 25-wide blank level.
            Click("levelResetToolStripMenuItem");
            Assert.Equal("(empty level)", Text("levelNameToolStripLabel"));
            Assert.Equal(25, UiThread.Run(() => Viewer.Level.Tiles.GetLength(0)));
        }

        [Fact]
        public void LoadingAMalformedLevelReportsIt()
        {
            string path = WriteLevel("bad.txt", "..", ".x", "u.", "1", "1");
            // The 'x' on the second line makes the load fail. The form reports this in one box
            // that names the line, and in the status label.
            var boxes = UiThread.RunModal(() => LoadLevel(path), UiThread.Answer(DialogResult.OK));

            Assert.Contains("Error loading level from file", boxes.Single());
            Assert.Contains("Line 2", boxes.Single());
            Assert.Equal("Error loading level from file", Text("generalStatusLabel"));
        }

        [Fact]
        public void LoadMatchShowsEachLevelByScrollBarAndWheel()
        {
            WriteLevel("level1.txt", Level);
            WriteLevel("level2.txt", ".w.", ".u.", "50", "5");
            // level4.txt is not counted: the match has two levels, and its total of 150 is level
            // 1's 100 plus level 2's 50.
            WriteLevel("level4.txt", ".u.", "9", "9");
            LoadMatch(Folder);

            string folderName = Path.GetFileName(Folder);
            Assert.Equal("Level 1/2 (" + folderName + ")", Text("levelNameToolStripLabel"));
            Assert.Equal("Total Score: 0/150", Text("totalScoreToolStripLabel"));
            // Each level keeps its own program. The s typed here stays with level 1, level 2
            // starts empty at 0/5 bytes, and a second s is typed there.
            TypeCode("s");
            UiThread.Run(() => Field<VScrollBar>("levelScrollBar").Value = 1);
            Assert.Equal("Level 2/2 (" + folderName + ")", Text("levelNameToolStripLabel"));
            Assert.Equal("0/5 bytes", Text("programLengthStatusLabel"));
            TypeCode("s");
            // A wheel delta of 120 moves back from level 2 to level 1.
            Call("levelViewer_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal("Level 1/2 (" + folderName + ")", Text("levelNameToolStripLabel"));

            // the same program restarts on the level it comes back to
            Click("programStepForwardToolStripMenuItem");
            // Level 1 starts at (1, 2) facing up, so one step of its kept s lands on (1, 1).
            Assert.Equal(new HPoint(1, 1), UiThread.Run(() => Viewer.CurrentRunState.Position));

            // a match that can't be loaded leaves the loaded one in place
            string empty = Directory.CreateDirectory(Path.Combine(Folder, "empty")).FullName;
            Assert.Contains("Cannot find any level files", UiThread.RunModal(() => LoadMatch(empty), UiThread.Answer(DialogResult.OK)).Single());
            UiThread.Run(() => Field<VScrollBar>("levelScrollBar").Value = 1);
            // The 1/5 count is the s typed on level 2 before the failed load.
            Assert.Equal("1/5 bytes", Text("programLengthStatusLabel"));
        }

        [Fact]
        public void ClearSolutionsEmptiesTheCodeAndKeepsTheBest()
        {
            WriteLevel("level1.txt", Level);
            WriteLevel("level2.txt", Level);
            LoadMatch(Folder);
            // On the fixture level, ss presses one of the two buttons, scoring 25 of 100, and
            // becomes level 1's best program.
            RunToEnd("ss");

            // Clearing asks first. Answering Yes empties the current code, while the best program
            // and the best score stay.
            var boxes = UiThread.RunModal(() => Click("levelClearSolutionsToolStripMenuItem"), UiThread.Answer(DialogResult.Yes));

            Assert.Contains("clear all solutions", boxes.Single());
            Assert.Equal(String.Empty, Text("codeTextBox"));
            Assert.Equal("ss", Field<string[]>("_levelBestPrograms")[0]);
            Assert.Equal("Best Score: 25/100", Text("levelBestScoreToolStripLabel"));
        }

        [Fact]
        public void SolutionsSaveAndLoadBack()
        {
            WriteLevel("level1.txt", Level);
            WriteLevel("level2.txt", Level);
            LoadMatch(Folder);
            RunToEnd("ss");
            // ss is now level 1's best, and a different two-line program becomes its current one
            // before saving, so the file holds both.
            TypeCode("a:s\na");
            string solutions = Path.Combine(Folder, "match.sol");
            UiThread.Run(() => Field<SaveFileDialog>("saveSolutionsFileDialog").FileName = solutions);
            Click("levelSaveSolutionsToolStripMenuItem");
            Assert.Equal("Solutions saved", Text("generalStatusLabel"));

            LoadMatch(Folder);
            // After reloading the match the code box is empty, so the text checked below comes
            // from the solutions file.
            Assert.Equal(String.Empty, Text("codeTextBox"));
            UiThread.Run(() => Field<OpenFileDialog>("loadSolutionsFileDialog").FileName = solutions);
            Call("LoadSolutions");

            // The typed \n comes back as Environment.NewLine. Current and best programs are both
            // restored per level, and level 2 stays empty in both.
            Assert.Equal("a:s" + Environment.NewLine + "a", Text("codeTextBox"));
            Assert.Equal(new[] { "a:s" + Environment.NewLine + "a", String.Empty }, Field<string[]>("_levelPrograms"));
            Assert.Equal(new[] { "ss", String.Empty }, Field<string[]>("_levelBestPrograms"));
        }

        [Fact]
        public void LoadingSolutionsForAMissingLevelReportsIt()
        {
            // Only one level is loaded, so the file's level0 section is accepted and its level1
            // section is out of range, as the message says.
            LoadLevel(WriteLevel("one.txt", Level));
            string solutions = Path.Combine(Folder, "bad.sol");
            File.WriteAllLines(solutions, new[] { "level0", "[section]", "s", "[/section]", "level1", "[section]", "s", "[/section]" });
            UiThread.Run(() => Field<OpenFileDialog>("loadSolutionsFileDialog").FileName = solutions);

            var boxes = UiThread.RunModal(() => Call("LoadSolutions"), UiThread.Answer(DialogResult.OK));

            Assert.Contains("Invalid level number (1)", boxes.Single());
            Assert.Equal("Error loading solutions", Text("generalStatusLabel"));
        }

        [Fact]
        public void RevertToBestBringsBackTheBestProgram()
        {
            WriteLevel("level1.txt", Level);
            WriteLevel("level2.txt", Level);
            LoadMatch(Folder);
            RunToEnd("ss");
            TypeCode("l");
            // ss is level 1's best, so reverting replaces the typed l with it.
            Click("programRevertToBestToolStripMenuItem");
            Assert.Equal("ss", Text("codeTextBox"));

            TypeCode("r");
            UiThread.Run(() => Field<VScrollBar>("levelScrollBar").Value = 1);
            // FullSolution presses both buttons in exactly the 10-byte limit and becomes level 2's
            // best at 100 points.
            RunToEnd(FullSolution);
            TypeCode("l");
            UiThread.Run(() => Field<VScrollBar>("levelScrollBar").Value = 0);
            // Revert all works across levels. Level 1's r and level 2's l are both replaced by
            // their best programs, and the total becomes 25 + 100 = 125 of 200.
            var boxes = UiThread.RunModal(() => Click("programRevertAllToBestToolStripMenuItem"), UiThread.Answer(DialogResult.Yes));

            Assert.Contains("revert all levels", boxes.Single());
            Assert.Equal("ss", Text("codeTextBox"));
            Assert.Equal(new[] { "ss", FullSolution }, Field<string[]>("_levelPrograms"));
            Assert.Equal("Total Score: 125/200", Text("totalScoreToolStripLabel"));
        }

        [Fact]
        public void ToolBarAndStatusBarHideAndShow()
        {
            var codeTextBox = Field<TextBox>("codeTextBox");
            // The code box's top is recorded while both bars are shown, for comparison after they
            // come back.
            int codeTop = UiThread.Run(() => codeTextBox.Top);

            UiThread.Run(() => Field<ToolStripMenuItem>("viewToolBarToolStripMenuItem").Checked = false);
            UiThread.Run(() => Field<ToolStripMenuItem>("viewStatusBarToolStripMenuItem").Checked = false);
            Assert.False(UiThread.Run(() => Field<ToolStrip>("programToolStrip").Visible));
            Assert.False(UiThread.Run(() => Field<StatusStrip>("statusStrip").Visible));
            // With both bars hidden, the code box moves up to the top of its container.
            Assert.Equal(0, UiThread.Run(() => codeTextBox.Top));
            int hiddenSplitHeight = UiThread.Run(() => Field<SplitContainer>("splitContainer").Height);

            UiThread.Run(() => Field<ToolStripMenuItem>("viewToolBarToolStripMenuItem").Checked = true);
            UiThread.Run(() => Field<ToolStripMenuItem>("viewStatusBarToolStripMenuItem").Checked = true);
            Assert.Equal(codeTop, UiThread.Run(() => codeTextBox.Top));
            // the window's first layout can still be settling at the start, so the shown height is
            // compared with the hidden one
            var statusStrip = Field<StatusStrip>("statusStrip");
            Assert.Equal(hiddenSplitHeight - UiThread.Run(() => statusStrip.Height), UiThread.Run(() => Field<SplitContainer>("splitContainer").Height));
        }

        [Fact]
        public void CopyLevelImagePutsTheLevelOnTheClipboard()
        {
            LoadLevel(WriteLevel("walls.txt", "w*.", ".*g", ".u.", "30", "7"));
            // The clipboard is cleared first, so the image check can only pass because of the
            // copy.
            UiThread.Run(() => Clipboard.Clear());

            Click("copyLevelImageToolStripMenuItem");

            // Mono hands the image out only when it is asked for, so it must still be usable
            Assert.True(UiThread.Run(() => Clipboard.ContainsImage()));
            UiThread.Run(() => Clipboard.GetDataObject());
            var size = UiThread.Run(() => Viewer.ClientSize);
            using (var image = new System.Drawing.Bitmap(size.Width, size.Height))
            {
                // The level is also drawn to a bitmap of the viewer's client size. The count of
                // pure black pixels must be above 9 * 4 and at most half the image, so the drawing
                // is neither blank nor mostly black.
                UiThread.Run(() => Viewer.DrawLevelToBitmap(image, new System.Drawing.Rectangle(System.Drawing.Point.Empty, size)));
                var black = System.Drawing.Color.Black.ToArgb();
                int blackPixels = Enumerable.Range(0, size.Width * size.Height).Count(i => image.GetPixel(i % size.Width, i / size.Width).ToArgb() == black);
                Assert.InRange(blackPixels, 9 * 4 + 1, size.Width * size.Height / 2);
            }
        }

        [Fact]
        public void SettingsOkAppliesAndCancelReverts()
        {
            // Answer(OK) is the second handler, for the folder browser that opens from inside the
            // settings dialog.
            UiThread.RunModal(() => Click("settingsToolStripMenuItem"), dialog =>
            {
                ((NumericUpDown)dialog.Controls["maxIterationsUpDown"]).Value = 20000;
                ((CheckBox)dialog.Controls["promptToSaveSolutionsCheckBox"]).Checked = false;
                ((FolderBrowserDialog)dialog.GetType().GetField("selectMatchDirDialog", Members).GetValue(dialog)).SelectedPath = Folder;
                // the folder browser is modal too: browse, then close the settings with OK
                dialog.BeginInvoke((Action)(() =>
                {
                    ((Button)dialog.Controls["matchesDirBrowseButton"]).PerformClick();
                    dialog.DialogResult = DialogResult.OK;
                }));
            }, UiThread.Answer(DialogResult.OK));
            // OK applies the iteration limit to the viewer's interpreter and saves the prompt
            // setting. After Reset, the match dialog starts from the chosen folder.
            Assert.Equal(20000, UiThread.Run(() => Viewer.Interpreter.MaxIterations));
            Assert.False(Properties.Settings.Default.PromptToSaveSolutionsOnExit);
            Click("levelResetToolStripMenuItem");
            Assert.Equal(Folder, UiThread.Run(() => Field<FolderBrowserDialog>("loadMatchDialog").SelectedPath));

            UiThread.RunModal(() => Click("settingsToolStripMenuItem"), dialog =>
            {
                ((NumericUpDown)dialog.Controls["maxIterationsUpDown"]).Value = 50000;
                ((CheckBox)dialog.Controls["promptToSaveSolutionsCheckBox"]).Checked = true;
                // Cancel, after both controls were changed, leaves the saved settings and the
                // interpreter's limit at the values from the OK above.
                dialog.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal(20000m, Properties.Settings.Default.ExecutionMaxIterations);
            Assert.False(Properties.Settings.Default.PromptToSaveSolutionsOnExit);
            Assert.Equal(20000, UiThread.Run(() => Viewer.Interpreter.MaxIterations));
        }

        [Fact]
        public void ClosingAMatchAsksToSaveOnlyWithTheSettingOn()
        {
            WriteLevel("level1.txt", Level);
            WriteLevel("level2.txt", Level);
            LoadMatch(Folder);
            // Trace execution is turned on here, to check below that closing the form saves it to
            // the settings.
            UiThread.Run(() => Field<ToolStripMenuItem>("viewTraceExecutionToolStripMenuItem").Checked = true);

            // The fixture's Reset leaves the prompt setting at its default of True, so closing
            // asks to save, and Cancel keeps the form open.
            var boxes = UiThread.RunModal(() => Form.Close(), UiThread.Answer(DialogResult.Cancel));
            Assert.Contains("save the solutions", boxes.Single());
            Assert.True(UiThread.Run(() => Form.Visible));

            Properties.Settings.Default.PromptToSaveSolutionsOnExit = false;
            // With the setting off, the form closes without any box.
            Assert.Empty(UiThread.RunModal(() => Form.Close()));
            Assert.False(UiThread.Run(() => Form.Visible));
            Assert.True(Properties.Settings.Default.MainFormTraceExecution);
        }

        [Fact]
        public void HelpShowsFeedbackAboutAndTheLaunchError()
        {
            var boxes = UiThread.RunModal(() => Click("helpSendFeedbackToolStripMenuItem"), UiThread.Answer(DialogResult.OK));
            Assert.Contains("http://project.example/", boxes.Single());

            string about = null;
            UiThread.RunModal(() => Click("helpAboutToolStripMenuItem"), box =>
            {
                // The About box is read by joining the texts of all its controls.
                about = String.Join("|", box.Controls.Cast<Control>().Select(control => control.Text));
                box.DialogResult = DialogResult.OK;
            });
            Assert.Contains("Herbert.NET Visualizer", about);
            Assert.Contains("Version 1.0.0", about);

            boxes = UiThread.RunModal(() => Click("helpForumToolStripMenuItem"), UiThread.Answer(DialogResult.OK));
            // The forum item is expected to fail to launch its page and to say so in a box.
            Assert.Contains("could not launch the web page", boxes.Single());
        }

        private void RunToEnd(string code)
        {
            TypeCode(code);
            Click("programRunToolStripMenuItem");
            // Scores and best programs are read only after the status label reads Finished, so
            // WaitFor polls for it after the click.
            UiThread.WaitFor(() => Field<ToolStripStatusLabel>("generalStatusLabel").Text == "Finished");
        }
    }
}
