/*
 * Prints the rows of a DataGridView as a paged report, headed by two folder paths, with the grid's
 * visible columns scaled to fit the page width. Callers set ComparisonGrid, Folder1 and Folder2
 * before printing. OnBeginPrint resets the row and page counters, and each OnPrintPage call
 * resumes from the saved row index. The nested cursor class does all drawing from a movable
 * position. Cell values print as a date with time, as a byte size scaled to KB, MB or GB, or as
 * their plain string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PredatorFolderCompare
{
    public class PrintComponent : PrintDocument
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        public PrintComponent()
        {
            InitializeComponent();
        }

        private DataGridView m_grid;
        public string Folder1;
        public string Folder2;

        /// <summary>
        /// Setting the grid also makes its default cell font the print font. The grid must
        /// therefore be non-null, and a custom Font must be set after this or it is overwritten.
        /// </summary>
        public DataGridView ComparisonGrid
        {
            get { return m_grid; }
            set
            {
                m_grid = value;
                Font = m_grid.DefaultCellStyle.Font;
            }
        }


        public PrintComponent(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }
        Font printFont;
        public Font Font
        {
            get { return printFont; }
            set { printFont = value; }
        }
        int rowIndex;
        int page;
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            // Without this reset, a second print of the same document would start after the last
            // printed row and produce no rows.
            rowIndex = 0;
            page = 0;
        }
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            page++;
            MyCursor myCur = new MyCursor(e.Graphics, Font, Brushes.Black);
            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;
            // Each line gets two units of spacing above the font height, and two lines are held
            // back from the usable height. For a 900-unit margin height and a line height of 18,
            // linesPerPage is 900 / 18 - 2 = 48.
            float lineHeight = printFont.GetHeight(e.Graphics) + 2;
            float linesPerPage = e.MarginBounds.Height / lineHeight - 2;
            float pageWidth = e.MarginBounds.Width;

            // Sums width plus divider for visible columns only, matching the amounts the header
            // and row loops advance by.
            int printWidthMax = 0;
            for (int cCount = 0; cCount < m_grid.ColumnCount; cCount++)
            {
                if (m_grid.Columns[cCount].Visible)
                    printWidthMax += m_grid.Columns[cCount].Width + m_grid.Columns[cCount].DividerWidth;
            }

            // Scale from grid pixels to page units. A 650-wide margin area and 1300 pixels of
            // visible columns give 0.5, so a 200-pixel column prints 100 wide.
            float pConvertFact = pageWidth / printWidthMax;
            int line = 0;
            // Folder1 goes at the top left and Folder2 at the horizontal midpoint, then the cursor
            // drops two lines for the headers.
            myCur.loc = new Point((int)leftMargin, (int)topMargin);
            myCur.DrawStr(Folder1);
            myCur.X = (int)(leftMargin + pageWidth / 2);
            myCur.DrawStr(Folder2);
            line += 2;
            myCur.loc = new Point((int)leftMargin, (int)(line * lineHeight + topMargin));

            // Headers use the grid's header font, then the print font is restored for the rows.
            // The underline offset follows whichever font is current.
            myCur.Font = m_grid.ColumnHeadersDefaultCellStyle.Font;
            for (int cCount = 0; cCount < m_grid.ColumnCount; cCount++)
            {
                var c = m_grid.Columns[cCount];
                if (c.Visible)
                {
                    myCur.DrawStr(c.HeaderText);
                    myCur.DrawUnderLine((int)(c.Width * pConvertFact));
                    myCur.X += (int)((c.DividerWidth + c.Width) * pConvertFact);
                }
            }
            myCur.Font = Font;
            line += 2;

            // Rows available per page after the four lines used by folder names and headers. With
            // linesPerPage at 48, this is 44.
            int linesPerPageInt = (int)(linesPerPage - line);

            // The page total is recomputed on every page by ceiling division. For example, 100
            // rows at 44 per page gives 2 full pages plus 12 left over, so 3.
            int pages = (m_grid.RowCount / linesPerPageInt) + ((m_grid.RowCount % linesPerPageInt) > 0 ? 1 : 0);
            string strPage = string.Format("Page {0} of {1}", page, pages);

            myCur.loc = new Point((int)leftMargin, e.MarginBounds.Bottom);
            myCur.DrawStr(strPage, HorizontalAlignment.Center, (int)pageWidth);

            while (rowIndex < m_grid.RowCount)
            {
                myCur.loc = new Point((int)leftMargin, (int)(line * lineHeight + topMargin));
                for (int cCount = 0; cCount < m_grid.ColumnCount; cCount++)
                {
                    var col = m_grid.Columns[cCount];
                    var cell = m_grid.Rows[rowIndex].Cells[cCount];
                    if (col.Visible)
                    {
                        // Null cells draw no text but still get the underline and advance the
                        // cursor, so later columns stay aligned.
                        if (cell.Value != null)
                        {
                            string text = cell.Value.ToString();
                            HorizontalAlignment halign = MyCursor.Align(col.DefaultCellStyle.Alignment);
                            if (cell.Value is DateTime)
                            {
                                DateTime dt = (DateTime)cell.Value;
                                text = dt.ToShortDateString() + " " + dt.ToShortTimeString();
                            }
                            else if (cell.Value is long)
                            {
                                const long K = 1024;
                                const long M = K * K;
                                const long G = M * K;
                                long n = (long)cell.Value;
                                // The limits are strict, so exactly 1024 prints as 1,024 while
                                // 1536 prints as 1.5 KB. Values up to 1024 keep grouped digits
                                // with no unit.
                                if (n > G)
                                    text = string.Format("{0:###,###,##0.#} GB", (float)n / G);
                                else if (n > M)
                                    text = string.Format("{0:###,###,###0.#} MB", (float)n / M);
                                else if (n > K)
                                    text = string.Format("{0:###,###,###0.#} KB", (float)n / K);
                                else
                                    text = string.Format("{0:###,###,##0}", cell.Value);
                            }
                            myCur.DrawStr(text, halign, (int)(col.Width * pConvertFact));
                        }
                        myCur.DrawUnderLine((int)(col.Width * pConvertFact));
                        myCur.X += (int)((col.DividerWidth + col.Width) * pConvertFact);
                    }
                }
                rowIndex++;
                line++;
                // Stops once the line count reaches the page limit and asks for another page. The
                // saved rowIndex lets the next call carry on from there.
                if (line >= (int)linesPerPage)
                {
                    e.HasMorePages = true;
                    return;
                }
            }
            e.HasMorePages = false;
        }
        /// <summary>
        /// Page drawing cursor that holds the Graphics, current font, brush and a pen made from
        /// that brush. It draws at its loc point, which callers move through X, Y or loc.
        /// </summary>
        class MyCursor
        {
            public MyCursor(Graphics gdi, Font fnt, Brush br)
            {
                gdiPage = gdi;
                Font = fnt;
                myBrush = br;
                myPen = new Pen(myBrush);
            }
            Graphics gdiPage;
            Font myFont;
            Brush myBrush;
            Pen myPen;
            public Font Font
            {
                get { return myFont; }
                set
                {
                    myFont = value;
                    lineHeight = myFont.GetHeight(gdiPage);
                }
            }
            public float lineHeight;
            public Point loc;
            public int X
            {
                get { return loc.X; }
                set { loc = new Point(value, loc.Y); }
            }
            public int Y
            {
                get { return loc.Y; }
                set { loc = new Point(loc.X, value); }
            }
            public void DrawStr(string str)
            {
                gdiPage.DrawString(str, Font, myBrush, loc);
            }
            /// <summary>
            /// Keeps only the horizontal part of a grid alignment. NotSet and any other value fall
            /// back to left.
            /// </summary>
            public static HorizontalAlignment Align(DataGridViewContentAlignment gAlign)
            {
                switch (gAlign)
                {
                    case DataGridViewContentAlignment.BottomCenter:
                    case DataGridViewContentAlignment.MiddleCenter:
                    case DataGridViewContentAlignment.TopCenter:
                        return HorizontalAlignment.Center;
                    case DataGridViewContentAlignment.BottomLeft:
                    case DataGridViewContentAlignment.MiddleLeft:
                    case DataGridViewContentAlignment.TopLeft:
                        return HorizontalAlignment.Left;
                    case DataGridViewContentAlignment.BottomRight:
                    case DataGridViewContentAlignment.MiddleRight:
                    case DataGridViewContentAlignment.TopRight:
                        return HorizontalAlignment.Right;
                    default:
                        return HorizontalAlignment.Left;
                }
            }
            public void DrawStr(string str, HorizontalAlignment align, int width)
            {
                switch (align)
                {
                    case HorizontalAlignment.Left:
                        gdiPage.DrawString(str, Font, myBrush, loc); break;
                    case HorizontalAlignment.Right:
                        {
                            // Right alignment ends the measured string at loc.X + width. For a
                            // width of 100 and a 40-wide string, drawing starts at loc.X + 60.
                            Point p = new Point(loc.X + width - (int)gdiPage.MeasureString(str, Font).Width, loc.Y);
                            gdiPage.DrawString(str, Font, myBrush, p);
                        } break;
                    case HorizontalAlignment.Center:
                        {
                            // Centring offsets by half the column width minus half the string
                            // width. Here width / 2 is integer division, done before the float
                            // subtraction.
                            Point p = new Point(loc.X + (int)((width / 2) - gdiPage.MeasureString(str, Font).Width / 2), loc.Y);
                            gdiPage.DrawString(str, Font, myBrush, p);
                        } break;
                    default: break;
                }
            }

            public void DrawUnderLine(int width)
            {
                // The underline spans width units from loc.X, one unit below the current font's
                // line height.
                gdiPage.DrawLine(myPen, new Point(loc.X, loc.Y + (int)lineHeight + 1), new Point(loc.X + width, loc.Y + (int)lineHeight + 1));
            }
        }
    }
}
