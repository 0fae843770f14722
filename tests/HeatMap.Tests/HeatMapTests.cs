/*
 * These tests drive the real HeatMap form through its named controls, much as a person would.
 * Before each test, the constructor moves the working directory into a new temporary folder and
 * opens the form; Dispose undoes this, so each test starts with no settings.heatmap file. The
 * Compile and OpenLog helpers fill in the boxes, press buttons and read outputBox. For a modal
 * file dialog, OpenLog answers it from a timer, which ticks while the dialog's own message loop
 * runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms is not thread-safe.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HeatMap.Tests
{
    // Each test runs the real form in a fresh working folder, where it keeps settings.heatmap.
    public class HeatMapTests : IDisposable
    {
        /// <summary>
        /// A chain of three nodes, 0-1-2, where each edge runs both ways.
        /// </summary>
        const string ThreeNodes = "actions\n{\n\tGlobal.nodes = Array(Vector(0, 0, 0), Vector(1, 0, 0), Vector(2, 0, 0));\n\tGlobal.edges = Array(Array(1), Array(0, 2), Array(1));\n}\n";

        readonly string oldFolder = Environment.CurrentDirectory;
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Not readonly, because the settings test closes the form and opens a new one, and Dispose
        /// must close that new one.
        /// </summary>
        HeatMap form;

        public HeatMapTests()
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            form = Open();
        }

        public void Dispose()
        {
            form.Close();
            Environment.CurrentDirectory = oldFolder;
            Directory.Delete(folder, true);
        }

        static HeatMap Open()
        {
            var opened = new HeatMap();
            opened.Show();
            return opened;
        }

        /// <summary>
        /// The indexer only searches the form's direct children and gives null for an unknown name.
        /// </summary>
        Control Get(string name) => form.Controls[name];

        void Click(string name) => ((Button)Get(name)).PerformClick();

        string Compile(string input, string charString = "0123456789!?#$%")
        {
            Get("inputBox").Text = input;
            Get("charstringBox").Text = charString;
            Click("button1");
            return Get("outputBox").Text;
        }

        // Picks the file in the dialog that Open Log shows, as a person would.
        void OpenLog(string contents)
        {
            File.WriteAllText("log.txt", contents);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The dialog is any open form other than the main one; until it appears, each tick
                // returns and polls again.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (dialog == null) return;
                timer.Stop();
                // The folder first: the dialog may start in a folder that is gone.
                foreach (string name in new[] { folder + Path.DirectorySeparatorChar, "log.txt" })
                {
                    // Matching the exact ComboBox type with DropDown style picks out the editable
                    // name field from the dialog's other combo boxes.
                    dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = name;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                }
            };
            timer.Start();
            Click("openLog");
            // Click returns only after the dialog closes, so the timer can be disposed here.
            timer.Dispose();
        }

        [Fact]
        public void StartMakesEmptySettingsAndTakesIconFromResources()
        {
            Assert.Equal("Heat Mapper", form.Text);
            Assert.Equal("", File.ReadAllText("settings.heatmap"));
            // The 16 by 16 size shows that the icon came from resources.
            Assert.Equal(new Size(16, 16), form.Icon.Size);
        }

        [Fact]
        public void CompileWritesNodesEdgesAndHopCounts()
        {
            // Spaces inside Vector and Array are dropped, and each hop count is written as
            // charString[count]. Rows 0,1,2 | 1,0,1 | 2,1,0 give "012101210".
            Assert.Equal("actions\n{\n\tGlobal.nodes = Array(Vector(0,0,0),Vector(1,0,0),Vector(2,0,0));"
                + "\n\tGlobal.edges = Array(Array(1),Array(0,2),Array(1));"
                + "\n\tGlobal.distance_matrix = Array(Custom String(\"012101210\"));\n}", Compile(ThreeNodes));
            Assert.Equal(Color.Black, Get("outputBox").ForeColor);
        }

        [Fact]
        public void CompileSplitsMatrixEvery128CellsAndNamesChangedCharString()
        {
            // A chain of 12 nodes: 144 cells, hop counts up to 11; node 11 reaches no one.
            string vectors = string.Join(", ", Enumerable.Range(0, 12).Select(i => $"Vector({i}, 0, 0)"));
            // Node i links only to i+1, and node 11 links to itself, so no node can go back along
            // the chain.
            string edges = string.Join(", ", Enumerable.Range(0, 12).Select(i => i < 11 ? $"Array({i + 1})" : "Array(11)"));
            string output = Compile($"actions {{ Global.nodes = Array({vectors}); Global.edges = Array({edges}); }}", "abcdefghijkl");

            // Splitting on quotes puts each quoted string at an odd index: two matrix chunks, then
            // char_string.
            string[] cells = output.Split('"').Where((part, i) => i % 2 == 1).ToArray();
            Assert.Equal(new[] { 128, 16, 12 }, cells.Select(c => c.Length));
            // Row 1 begins with 'a' for node 0, which it cannot reach. So an unreachable node gets
            // the same letter as distance zero.
            Assert.StartsWith("abcdefghijkl" + "aabcdefghijk", cells[0]);
            // The last row is all 'a', because node 11 reaches only itself.
            Assert.EndsWith(new string('a', 12), cells[1]);
            Assert.EndsWith("\n\tGlobal.char_string = Custom String(\"abcdefghijkl\");\n}", output);
        }

        [Fact]
        public void CompileShowsUnreadableInputAndTooLongPathsInRed()
        {
            // Both an empty input and a char string of only two letters, which is too short for
            // hop count 2, are expected to give the same hint.
            foreach (string output in new[] { Compile(""), Compile(ThreeNodes, "01") })
            {
                Assert.Contains("Possible solution: add a letter or two to char_string.", output);
                Assert.Equal(Color.Red, Get("outputBox").ForeColor);
            }
            // This text comes from the last compile, where looking up hop count 2 in "01" runs
            // past the end of the string.
            Assert.StartsWith(new IndexOutOfRangeException().Message, Get("outputBox").Text);
        }

        [Fact]
        public void OpenLogLoadsAValidFileAndRejectsOthers()
        {
            OpenLog(ThreeNodes);
            Assert.Equal(ThreeNodes, Get("inputBox").Text);

            OpenLog("Global.positions = Array(Vector(0, 0, 0));");
            Assert.StartsWith("Error: File does not contain nodes or edges.", Get("outputBox").Text);
            OpenLog("Global.nodes = 3; Global.edges = 4;");
            Assert.StartsWith("Error: File does not contain proper values for nodes or edges.", Get("outputBox").Text);
            // An extra edge array gives four edge lists for three vectors.
            OpenLog(ThreeNodes.Replace("Array(1));", "Array(1), Array(0));"));
            Assert.StartsWith("Error: Too little or too many vectors compared to edges", Get("outputBox").Text);
            Assert.Equal(Color.Red, Get("outputBox").ForeColor);
            // The rejected files leave the text loaded by the first, valid file.
            Assert.Equal(ThreeNodes, Get("inputBox").Text);
        }

        [Fact]
        public void CopyPutsOutputOrASpaceOnTheClipboard()
        {
            Click("copyButton");
            // With no output yet, the clipboard gets a single space and not an empty string.
            Assert.Equal(" ", Clipboard.GetText());

            Compile(ThreeNodes);
            Click("copyButton");
            Assert.Equal(Get("outputBox").Text, Clipboard.GetText());
        }

        [Fact]
        public void PasteReplacesInputWithClipboardText()
        {
            Get("inputBox").Text = "old";
            Clipboard.SetText(ThreeNodes);
            Click("pasteButton");
            Assert.Equal(ThreeNodes, Get("inputBox").Text);
        }

        [Fact]
        public void AlternativeCompilationIsSavedAndReadBack()
        {
            ((CheckBox)Get("checkComp")).Checked = true;
            // The checkbox change is written to disk at once, before the form closes.
            Assert.Equal("Alternative Compilation: True", File.ReadAllText("settings.heatmap").Trim());

            form.Close();
            form = Open();
            Assert.True(((CheckBox)Get("checkComp")).Checked);
        }
    }
}
