/*
 * Shows a Windows Forms window that compares the files directly inside two folders (subfolders are
 * not read) and lists each file name once, with sizes, times and a status. Compare reads both
 * folder listings, takes the union of the names sorted with case ignored, and sets each name's
 * status by which folder has it and, when both do, by byte-for-byte content. The two path boxes
 * and the grid are the state that the methods share: Compare fills the grid from the boxes' text,
 * and Print passes both to a print preview. The constructor runs Compare at once only when both
 * start paths are non-empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PredatorFolderCompare
{
    public class Main : Form
    {
        /// <summary>
        /// These are the four texts that Compare writes into the Status column.
        /// </summary>
        public const string Same = "same";
        public const string Different = "different";
        public const string OnlyIn1 = "only in folder 1";
        public const string OnlyIn2 = "only in folder 2";

        private readonly TextBox textFolder1 = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox textFolder2 = new TextBox { Dock = DockStyle.Top };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public Main(string dir1, string dir2)
        {
            Text = "PredatorFolderCompare";
            Width = 900;
            Height = 600;
            textFolder1.Text = dir1;
            textFolder2.Text = dir2;
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("Size1", "Size 1");
            grid.Columns.Add("Time1", "Time 1");
            grid.Columns.Add("Size2", "Size 2");
            grid.Columns.Add("Time2", "Time 2");
            grid.Columns.Add("Status", "Status");
            grid.Columns["Size1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Size2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            var compare = new Button { Text = "Compare" };
            compare.Click += (s, e) => Compare();
            var print = new Button { Text = "Print" };
            print.Click += (s, e) => Print();
            buttons.Controls.Add(compare);
            buttons.Controls.Add(print);

            Controls.Add(grid);
            Controls.Add(buttons);
            Controls.Add(textFolder2);
            Controls.Add(textFolder1);

            // A path that is non-empty but does not exist still reaches Compare, which shows a
            // message box for the first missing folder and leaves the grid empty.
            if (dir1 != "" && dir2 != "")
                Compare();
        }

        public void Compare()
        {
            grid.Rows.Clear();
            foreach (string dir in new[] { textFolder1.Text, textFolder2.Text })
            {
                if (!Directory.Exists(dir))
                {
                    MessageBox.Show(this, "Folder not found: " + dir, Text);
                    return;
                }
            }
            // The keys are the exact names. On a file system that ignores case, "A.txt" in one
            // folder and "a.txt" in the other become two rows, each marked as only in one folder.
            var files1 = new DirectoryInfo(textFolder1.Text).GetFiles().ToDictionary(f => f.Name);
            var files2 = new DirectoryInfo(textFolder2.Text).GetFiles().ToDictionary(f => f.Name);
            foreach (string name in files1.Keys.Union(files2.Keys).OrderBy(n => n, StringComparer.OrdinalIgnoreCase))
            {
                FileInfo f1, f2;
                files1.TryGetValue(name, out f1);
                files2.TryGetValue(name, out f2);
                string status = f1 == null ? OnlyIn2 : f2 == null ? OnlyIn1 : SameContent(f1, f2) ? Same : Different;
                // A null size or time leaves that folder's cells blank.
                grid.Rows.Add(name, f1?.Length, f1?.LastWriteTime, f2?.Length, f2?.LastWriteTime, status);
            }
        }

        private static bool SameContent(FileInfo f1, FileInfo f2)
        {
            // The lengths are compared first, so files of different size are never read. Files of
            // equal size are each loaded whole into memory.
            return f1.Length == f2.Length && File.ReadAllBytes(f1.FullName).SequenceEqual(File.ReadAllBytes(f2.FullName));
        }

        private void Print()
        {
            // The print component and the preview are both disposed once the modal preview closes.
            using (var doc = new PrintComponent { Folder1 = textFolder1.Text, Folder2 = textFolder2.Text, ComparisonGrid = grid })
            using (var preview = new PrintPreviewDialog { Document = doc })
            {
                preview.ShowDialog(this);
            }
        }
    }
}
