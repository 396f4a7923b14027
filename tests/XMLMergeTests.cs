/*
 * Tests XMLMerge by writing settings files into a fresh temporary folder and then checking the
 * files that are left. Each file has a SetList root of Block elements, and each Block has a Type
 * attribute and a nested SetList of Set elements. A test either starts the program's entry point
 * with a list file, or builds the logic and the window directly and drives them. Across the tests,
 * X_new.xml takes the place of X.xml, and the old X.xml stays as a timestamped backup. UserDefined
 * sets are carried over only into blocks whose type matches on both sides.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using XMLMerge;

// The tests create Windows Forms windows, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// XMLMerge's jobs, each in a fresh temporary folder beside its list file.
    /// </summary>
    public class XMLMergeTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own random folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public XMLMergeTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// Deleting recursively also removes backups and the sub folder made by the tests.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        private static XElement Set(string type, string value)
        {
            return new XElement("Set", new XAttribute("Type", type), new XAttribute("Value", value));
        }

        private static XElement Block(string type, params XElement[] sets)
        {
            // The Type attribute is the key that blocks are matched by, and the nested SetList
            // holds the block's sets.
            return new XElement("Block", new XAttribute("Type", type), new XElement("SetList", sets));
        }

        private string At(string name) { return Path.Combine(dir, name); }

        private void Write(string name, params XElement[] blocks)
        {
            new XDocument(new XElement("SetList", blocks)).Save(At(name));
        }

        /// <summary>Starts the program as the installer does: a list file naming these entries (X.xml if none), unattended.</summary>
        private void RunMain(params string[] entries)
        {
            var names = entries.Length > 0 ? entries : new[] { "X.xml" };
            // Entries are relative names, so each one is resolved against the folder of list.xml.
            new XDocument(new XElement("Files", names.Select(n => new XElement("File", new XAttribute("SetList", n))))).Save(At("list.xml"));
            // The program gets the list path, then "false", which is the argument that makes these
            // runs unattended.
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { At("list.xml"), "false" } });
        }

        /// <summary>The logic over X.xml and X_new.xml, built as Program.Main builds it.</summary>
        private LogicPerformance Logic()
        {
            // The first argument lists the existing files, and the second maps each new file to
            // the file it replaces.
            return new LogicPerformance(new List<string> { At("X.xml") },
                new Dictionary<string, string> { { At("X_new.xml"), At("X.xml") } });
        }

        private string[] Files()
        {
            // Ordinal order keeps results stable; for example, "X.xml" sorts before "X_new.xml"
            // because '.' comes before '_', and before "list.xml" because 'X' comes before 'l'.
            return Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        /// <summary>Asserts that X.xml holds these blocks in this order, X_new.xml is gone and the old file is the backup.</summary>
        private void AssertMerged(byte[] old, params XElement[] blocks)
        {
            // Comparing each root child as a string checks element order, attributes and nested
            // sets all at once.
            Assert.Equal(blocks.Select(b => b.ToString()), XDocument.Load(At("X.xml")).Root.Elements().Select(b => b.ToString()));
            Assert.False(File.Exists(At("X_new.xml")));
            string backup = Assert.Single(Directory.GetFiles(dir, "X.xml_*"));
            // The backup name is the old name plus a timestamp in the form yyyy-MM-ddTHH-mm-ss,
            // with hyphens in place of colons, ending in .xml.
            Assert.Matches(@"X\.xml_\d{4}-\d\d-\d\dT\d\d-\d\d-\d\d\.xml$", backup);
            Assert.Equal(old, File.ReadAllBytes(backup));
        }

        [Fact]
        public void FirstInstallMovesNewFileIntoPlace()
        {
            Write("X_new.xml", Block("Dev\\Port\\Speed", Set("Default", "9600")));
            byte[] delivered = File.ReadAllBytes(At("X_new.xml"));
            // An entry in a subfolder has its new file in that subfolder.
            Directory.CreateDirectory(At("sub"));
            Write(Path.Combine("sub", "Y_new.xml"), Block("Dev\\Bits", Set("Default", "8")));

            RunMain("X.xml", "sub\\Y.xml");

            // There was no X.xml before the run, so no backup is expected, and only the list and
            // the moved file remain.
            Assert.Equal(new[] { "X.xml", "list.xml" }, Files());
            Assert.Equal(delivered, File.ReadAllBytes(At("X.xml")));
            Assert.Equal(new[] { At(Path.Combine("sub", "Y.xml")) }, Directory.GetFiles(At("sub")));
        }

        [Fact]
        public void UnattendedMergeCarriesUserDefinedSetsOfDifferingBlocks()
        {
            // Speed differs and has two UserDefined sets, Parity differs with none, Bits is the
            // same on both sides, and Gone is absent from the new file.
            Write("X.xml",
                Block("Dev\\Speed", Set("Default", "9600"), Set("UserDefined", "115200"), Set("UserDefined", "57600")),
                Block("Dev\\Parity", Set("Default", "None")),
                Block("Dev\\Bits", Set("UserDefined", "7")),
                Block("Dev\\Gone", Set("UserDefined", "1")));
            Write("X_new.xml",
                Block("Dev\\Bits", Set("UserDefined", "7")),
                Block("Dev\\Parity", Set("Default", "Even")),
                Block("Dev\\Speed", Set("Default", "19200")),
                Block("Dev\\Added", Set("Default", "0")));
            byte[] old = File.ReadAllBytes(At("X.xml"));

            RunMain();

            // The expected result keeps the new file's block order. Speed gets the old UserDefined
            // sets in place of its new Default, Parity and Bits stay as delivered, Gone is dropped
            // and Added is kept.
            AssertMerged(old,
                Block("Dev\\Bits", Set("UserDefined", "7")),
                Block("Dev\\Parity", Set("Default", "Even")),
                Block("Dev\\Speed", Set("UserDefined", "115200"), Set("UserDefined", "57600")),
                Block("Dev\\Added", Set("Default", "0")));
        }

        [Fact]
        public void WindowMergesCheckedRowsAndLeavesUncheckedBlocksAsNew()
        {
            Write("X.xml",
                Block("Dev\\Speed", Set("Default", "9600"), Set("UserDefined", "115200")),
                Block("Dev\\Parity", Set("UserDefined", "Odd")));
            Write("X_new.xml",
                Block("Dev\\Speed", Set("Default", "19200")),
                Block("Dev\\Parity", Set("Default", "Even")));
            byte[] old = File.ReadAllBytes(At("X.xml"));
            var form = new MainForm();
            var logic = Logic();
            // Nothing keeps the connector but what it wires, as when a caller drops it.
            new Connector(form, logic);
            // Forcing a collection means the click below works only if the form and logic the
            // connector wired up still reach it.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Func<string, object> field = name => typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            var grid = (DataGridView)field("MergeGrid");

            // Running the logic fills the grid. Each row holds a block type in cell 0 and a
            // checkbox in cell 1, in the new file's order, and all rows start out checked.
            logic.Run();
            Assert.Equal(new object[] { "Dev\\Speed", true, "Dev\\Parity", true },
                grid.Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells[0].Value, r.Cells[1].Value }));
            // Unchecking Parity should leave it as delivered (Default Even), without the old Odd.
            grid.Rows[1].Cells[1].Value = false;
            // Button.PerformClick does nothing unless the button can be selected, so the form has
            // to be visible first.
            form.Show();
            ((Button)field("mergeButton")).PerformClick();

            AssertMerged(old,
                Block("Dev\\Speed", Set("UserDefined", "115200")),
                Block("Dev\\Parity", Set("Default", "Even")));
            Assert.Equal("Выход", ((Button)field("exitButton")).Text);
            // After the merge, the window shows its exit state: the exit button has its expected
            // text and the merge button is hidden.
            Assert.False(((Button)field("mergeButton")).Visible);
            form.Close();
        }

        [Fact]
        public void OldFormatBlocksAreMatchedByTheLastPartOfTheNewType()
        {
            // Old-format types have no path, so "Speed" has to match "Dev\\Port\\Speed" by its
            // last segment.
            Write("X.xml", Block("Speed", Set("UserDefined", "115200")), Block("Parity", Set("UserDefined", "Odd")));
            Write("X_new.xml", Block("Dev\\Port\\Speed", Set("Default", "19200")), Block("Dev\\Parity", Set("Default", "Odd")));
            byte[] old = File.ReadAllBytes(At("X.xml"));
            // A second old-format file in the same list.
            Write("Y.xml", Block("Bits", Set("UserDefined", "7")));
            Write("Y_new.xml", Block("Dev\\Bits", Set("Default", "8")));

            RunMain("X.xml", "Y.xml");

            AssertMerged(old,
                Block("Dev\\Port\\Speed", Set("UserDefined", "115200")),
                Block("Dev\\Parity", Set("UserDefined", "Odd")));
            // The second file on the list is merged the same way, independently of the first.
            Assert.Equal(Block("Dev\\Bits", Set("UserDefined", "7")).ToString(), XDocument.Load(At("Y.xml")).Root.Elements().Single().ToString());
        }

        [Fact]
        public void BlocksOnOneSideOnlyAreNeverMergedAndTheNewFileIsSavedAsItIs()
        {
            Write("X.xml", Block("Dev\\Old", Set("UserDefined", "1")));
            Write("X_new.xml", Block("Dev\\New", Set("Default", "2")));
            byte[] old = File.ReadAllBytes(At("X.xml"));

            RunMain();

            // With no type in common, the old UserDefined set is lost and the new file is taken
            // unchanged.
            AssertMerged(old, Block("Dev\\New", Set("Default", "2")));
        }

        [Theory]
        [InlineData("X.xml")]
        [InlineData("X_new.xml")]
        public void FileThatFailsToLoadStopsTheRunAndChangesNothing(string broken)
        {
            Write("X.xml", Block("Dev\\Speed", Set("UserDefined", "1")));
            Write("X_new.xml", Block("Dev\\Speed", Set("Default", "2")));
            // An unclosed root element makes that file fail to parse.
            File.WriteAllText(At(broken), "<SetList>");
            var before = Files().Select(n => File.ReadAllBytes(At(n))).ToList();
            var logic = Logic();

            // Assert.Throws needs the exact Exception type, so a subclass thrown here would fail
            // the test.
            Assert.Equal("Ошибка загрузки файлов", Assert.Throws<Exception>(() => logic.Run()).Message);
            // No backup is written and neither file is removed or rewritten.
            Assert.Equal(new[] { "X.xml", "X_new.xml" }, Files());
            Assert.Equal(before, Files().Select(n => File.ReadAllBytes(At(n))).ToList());
        }
    }
}
