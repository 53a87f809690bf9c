// Stand-in for DGVPrinterHelper (DataGridView printing): not the real library. It prints to a text file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utilities;

namespace DGVPrinterHelper
{
    /// <summary>Lays a grid out as a text page (title, subtitle, columns and rows, footer) and writes it to a file.</summary>
    public class DGVPrinter
    {
        public string Title = "";
        public string SubTitle = "";
        public string Footer = "";
        public Font TitleFont;
        public Font SubTitleFont;
        public StringAlignment TitleAlignment = StringAlignment.Center;
        public StringAlignment SubTitleAlignment = StringAlignment.Center;
        public StringAlignment FooterAlignment = StringAlignment.Center;
        public float TitleSpacing;
        public float SubTitleSpacing;
        /// <summary>Start of the file name; the time of printing and ".txt" follow</summary>
        public string DocName = "Print";
        /// <summary>Folder the page is written to</summary>
        public string OutputFolder = ".";

        /// <summary>
        /// The public DGVPrinter opens a print dialog and renders the grid to a printer. This stub
        /// instead writes padded text to a timestamped .txt file under OutputFolder and logs the
        /// path. It ignores TitleFont and SubTitleFont and treats the spacing fields only as blank
        /// lines.
        /// </summary>
        public void PrintDataGridView(DataGridView dgv)
        {
            List<DataGridViewColumn> lstCols = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            List<string[]> lstLines = new List<string[]> { lstCols.Select(c => c.HeaderText).ToArray() };
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (!row.IsNewRow)
                    lstLines.Add(lstCols.Select(c => Convert.ToString(row.Cells[c.Index].Value)).ToArray());
            }
            int[] aiWidth = lstCols.Select((c, i) => lstLines.Max(l => l[i].Length)).ToArray();
            Func<string[], string> fnLine = l => string.Join(" | ", l.Select((s, i) => s.PadRight(aiWidth[i]))).TrimEnd();
            int iWidth = Math.Max(1, aiWidth.Sum() + 3 * (aiWidth.Length - 1));

            StringBuilder sb = new StringBuilder();
            AppendAligned(sb, Title, TitleAlignment, iWidth, TitleSpacing);
            AppendAligned(sb, SubTitle, SubTitleAlignment, iWidth, SubTitleSpacing);
            sb.AppendLine(fnLine(lstLines[0]));
            sb.AppendLine(new string('-', iWidth));
            foreach (string[] l in lstLines.Skip(1))
                sb.AppendLine(fnLine(l));
            sb.AppendLine();
            AppendAligned(sb, Footer, FooterAlignment, iWidth, 0);

            Directory.CreateDirectory(OutputFolder);
            string strFile = Path.Combine(OutputFolder, DocName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt");
            File.WriteAllText(strFile, sb.ToString(), Encoding.UTF8);
            CLogger.logMessageExt(eErrorType.INFO, "Printed to file " + strFile);
        }

        private static void AppendAligned(StringBuilder sb, string strText, StringAlignment tAlign, int iWidth, float fSpacing)
        {
            if (string.IsNullOrEmpty(strText))
                return;
            foreach (string strLine in strText.Replace("\r", "").Split('\n'))
            {
                int iPad = tAlign == StringAlignment.Near ? 0 : Math.Max(0, iWidth - strLine.Length) / (tAlign == StringAlignment.Center ? 2 : 1);
                sb.AppendLine(new string(' ', iPad) + strLine);
            }
            if (fSpacing > 0)
                sb.AppendLine();
        }
    }
}
