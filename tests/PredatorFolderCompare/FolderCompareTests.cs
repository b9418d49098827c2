/*
 * Builds two temporary folders whose files are identical, differ in one byte, or exist on only one
 * side. It then checks that the Main form's grid lists each file with the matching status, and
 * that PrintComponent splits that grid across pages. xUnit constructs the class for every test, so
 * each test gets fresh folders, which Dispose removes afterwards.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PredatorFolderCompare;
using Xunit;

namespace Program.Tests.PredatorFolderCompare
{
    public class FolderCompareTests : IDisposable
    {
        /// <summary>
        /// A new GUID folder under the temp path holds both test folders, so one recursive delete
        /// in Dispose clears everything.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string dir1;
        private readonly string dir2;

        public FolderCompareTests()
        {
            dir1 = Directory.CreateDirectory(Path.Combine(root, "a")).FullName;
            dir2 = Directory.CreateDirectory(Path.Combine(root, "b")).FullName;
            File.WriteAllText(Path.Combine(dir1, "same.txt"), "abc");
            File.WriteAllText(Path.Combine(dir2, "same.txt"), "abc");
            // diff.txt has the same length on both sides and differs only in its last byte, so the
            // expected "different" status cannot come from size alone.
            File.WriteAllText(Path.Combine(dir1, "diff.txt"), "abc");
            File.WriteAllText(Path.Combine(dir2, "diff.txt"), "abd");
            File.WriteAllText(Path.Combine(dir1, "one.txt"), "1");
            File.WriteAllText(Path.Combine(dir2, "two.txt"), "22");
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private static DataGridView GridOf(Form form)
        {
            // Single throws unless the form holds exactly one DataGridView among its direct
            // controls.
            return form.Controls.OfType<DataGridView>().Single();
        }

        [Fact]
        public void CompareListsEveryFileWithItsStatus()
        {
            using (var form = new Main(dir1, dir2))
            {
                // Rows are keyed by the file name in cell 0. The cells follow the order of the Add
                // call below: name, size and time in folder 1, size and time in folder 2, then
                // status.
                var rows = GridOf(form).Rows.Cast<DataGridViewRow>()
                    .ToDictionary(r => (string)r.Cells[0].Value, r => r);
                Assert.Equal(4, rows.Count);
                Assert.Equal("same", rows["same.txt"].Cells[5].Value);
                Assert.Equal("different", rows["diff.txt"].Cells[5].Value);
                Assert.Equal("only in folder 1", rows["one.txt"].Cells[5].Value);
                Assert.Equal("only in folder 2", rows["two.txt"].Cells[5].Value);
                // one.txt holds one byte, so its folder 1 size is 1L, while its folder 2 size cell
                // stays null.
                Assert.Equal(1L, rows["one.txt"].Cells[1].Value);
                Assert.Null(rows["one.txt"].Cells[3].Value);
                Assert.IsType<DateTime>(rows["two.txt"].Cells[4].Value);
            }
        }

        private static int PrintedPages(DataGridView grid)
        {
            // PreviewPrintController renders pages into memory instead of sending them to a
            // printer, so the recorded pages can be counted after Print returns.
            var controller = new PreviewPrintController();
            using (var doc = new PrintComponent { Folder1 = "a", Folder2 = "b", ComparisonGrid = grid, PrintController = controller })
            {
                doc.Print();
            }
            return controller.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void PrintGivesOnePagePerScreenfulOfRows()
        {
            using (var form = new Main(dir1, dir2))
            {
                var grid = GridOf(form);
                Assert.Equal(1, PrintedPages(grid));
                // Adding 200 rows with sizes up to 995000 bytes in folder 1 and 3L << 30
                // (3,221,225,472 bytes) in folder 2 pushes the grid past one page.
                for (int i = 0; i < 200; i++)
                    grid.Rows.Add("f" + i, (long)i * 5000, DateTime.Now, 3L << 30, DateTime.Now, "different");
                Assert.True(PrintedPages(grid) > 1);
            }
        }
    }
}
