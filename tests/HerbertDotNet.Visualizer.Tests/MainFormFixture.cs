using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace HerbertDotNet.Visualizer.Tests
{
    /// <summary>
    /// Shows a real MainForm for each test and reaches its private members.
    /// </summary>
    public abstract class MainFormFixture : IDisposable
    {
        protected const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // start (1, 2) facing up; white buttons at (1, 0) and (4, 2); "ss" presses one of them
        protected static readonly string[] Level = { ".w...", ".....", ".u..w", "100", "10" };
        protected const string FullSolution = "ssrrsslsss";

        protected readonly MainForm Form;
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        protected MainFormFixture()
        {
            Directory.CreateDirectory(Folder);
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.CheckForUpdatesOnStartup = false;
            MainForm form = null;
            // The test host's own first argument reaches MainForm_Load as a level file that can't
            // be loaded; its error box is closed, and Level → Reset then starts from a blank level.
            UiThread.RunModal(() => { form = new MainForm(); form.Show(); }, UiThread.Answer(DialogResult.OK));
            Form = form;
            StartLevelName = Text("levelNameToolStripLabel");
            Click("levelResetToolStripMenuItem");
        }

        protected string StartLevelName { get; private set; }

        public void Dispose()
        {
            Properties.Settings.Default.PromptToSaveSolutionsOnExit = false;
            UiThread.Run(() => Form.Close());
            Directory.Delete(Folder, true);
        }

        protected HerbertLevelViewer Viewer
        {
            get { return Field<HerbertLevelViewer>("levelViewer"); }
        }

        protected T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, Members).GetValue(Form);
        }

        protected object Call(string method, params object[] arguments)
        {
            return UiThread.Run(() => typeof(MainForm).GetMethod(method, Members).Invoke(Form, arguments));
        }

        /// <summary>
        /// Gets the text of a control or a tool strip item of the form.
        /// </summary>
        protected string Text(string name)
        {
            object item = Field<object>(name);
            return UiThread.Run(() => (string)item.GetType().GetProperty("Text").GetValue(item));
        }

        protected void Click(string menuItem)
        {
            UiThread.Run(() => Field<ToolStripItem>(menuItem).PerformClick());
        }

        protected void TypeCode(string code)
        {
            UiThread.Run(() => Field<TextBox>("codeTextBox").Text = code);
        }

        protected string WriteLevel(string fileName, params string[] lines)
        {
            string path = Path.Combine(Folder, fileName);
            File.WriteAllLines(path, lines);
            return path;
        }

        protected void LoadLevel(string path)
        {
            UiThread.Run(() => Field<OpenFileDialog>("loadLevelDialog").FileName = path);
            Call("LoadLevel");
        }

        protected void LoadMatch(string folder)
        {
            UiThread.Run(() => Field<FolderBrowserDialog>("loadMatchDialog").SelectedPath = folder);
            Call("LoadMatch");
        }

        protected string ErrorToolTip()
        {
            return UiThread.Run(() => Field<ToolTip>("errorToolTip").GetToolTip(Field<StatusStrip>("statusStrip")));
        }
    }
}
