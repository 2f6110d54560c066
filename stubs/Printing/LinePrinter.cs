// Shared by the stand-ins that print text (the Outlook stand-in's PrintOut, the FastReport stand-in's
// preview and the reports.exe stand-in): lays lines of text out on printed pages.
namespace Stubs
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;

    internal static class LinePrinter
    {
        /// <summary>Prints as many of the lines as fit on the page, taking them off the list, and asks
        /// for another page for the rest.</summary>
        public static void PrintPage(List<string> lines, Font font, PrintPageEventArgs e)
        {
            // The page in points (Mono draws printed text in points whatever the page unit).
            e.Graphics.PageUnit = GraphicsUnit.Point;
            var margins = new RectangleF(e.MarginBounds.Left * 0.72F, e.MarginBounds.Top * 0.72F, e.MarginBounds.Width * 0.72F, e.MarginBounds.Height * 0.72F);
            float y = margins.Top;
            float height = e.Graphics.MeasureString("Ag", font).Height;
            while (lines.Count > 0 && y + height <= margins.Bottom)
            {
                // A line wider than the page breaks at the last space that fits (mid-word when none does).
                string line = lines[0];
                int cut = line.Length;
                while (cut > 1 && e.Graphics.MeasureString(line.Substring(0, cut), font).Width > margins.Width)
                    cut = line.LastIndexOf(' ', cut - 1) > 0 ? line.LastIndexOf(' ', cut - 1) : cut - 1;
                e.Graphics.DrawString(line.Substring(0, cut), font, Brushes.Black, margins.Left, y);
                if (cut < line.Length) lines[0] = line.Substring(cut).TrimStart(); else lines.RemoveAt(0);
                y += height;
            }
            e.HasMorePages = lines.Count > 0;
        }
    }
}
