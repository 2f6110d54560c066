/*
 * Builds a printable table of rules with name, type, source folder and destination folder columns,
 * using the ReportPrinting ReportBuilder. MakeDocument first loads every rule type into an array
 * of short descriptions in load order. It then sets shared text styles, page header and footer,
 * and a heading, and adds a table whose rows come from GetDataView. GetDataView walks the Rules
 * cursor from its current row and turns each rule's type number into text through that array. It
 * therefore depends on MakeDocument having filled the array first.
 */
using System;
using System.Data;
using System.Drawing;
using ReportPrinting;


namespace AutoMate
{
    /// <summary>
    /// Summary of all rules
    /// </summary>
    public class SummaryReport : IReportMaker
    {
        /// <summary>
        /// Read as a cursor: GetDataView reads the current rule and advances it, and nothing here
        /// moves it back.
        /// </summary>
        private Rules _rules;
        /// <summary>
        /// A rule's RuleType value is used directly as an index into this array.
        /// </summary>
        private String[] _ruletypetext;
        /// <summary>
        /// Set the Decimal Place Displayed Default is 1; 
        /// </summary>
        private Int32 decimalPlacesDisplayed = 1;

        /// <summary>
        /// Set the Decimal Place Displayed  
        /// </summary>
        public Int32 DecimalDisplayed { get { return decimalPlacesDisplayed; } set { decimalPlacesDisplayed = value; } }

        /// <summary>
        /// Decimal Display String Format
        /// </summary> 
        public string DecimalFormatString { get { return "F" + DecimalDisplayed; } }
        /// <summary>
        /// Summary Report
        /// </summary>
        /// <param name="rules"></param>
        public SummaryReport(Rules rules)
        {
            _rules = rules;
        }
        /// <summary>
        /// make Document
        /// </summary>
        /// <param name="reportDocument"></param>
        public void MakeDocument(ReportDocument reportDocument)
        {
            RuleType ruletype = new RuleType();
            ruletype.LoadAll();

            // The do-while reads the current row before calling MoveNext, so at least one rule
            // type must be loaded.
            _ruletypetext = new string[ruletype.RowCount];

            Int32 index = 0;
            do
            {
                _ruletypetext[index++] = ruletype.ShortDescription;
            } while (ruletype.MoveNext());

            // The TextStyle settings are reached through the type, not an instance, so they are
            // reset before the sizes and margins below are changed.
            TextStyle.ResetStyles();

            ReportBuilder reportBuilder = new ReportBuilder(reportDocument);


            reportBuilder.StartLinearLayout(ReportPrinting.Direction.Down);


            ReportPrinting.TextStyle.TableRow.MarginTop = 0.05f;
            ReportPrinting.TextStyle.TableRow.MarginBottom = 0.03f;

            ReportPrinting.TextStyle.TableHeader.MarginBottom = 0.03f;

            ReportPrinting.TextStyle.Normal.Size = 8;
            ReportPrinting.TextStyle.TableRow.Size = 8;
            ReportPrinting.TextStyle.TableHeader.Size = 8;
            ReportPrinting.TextStyle.BoldStyle.Size = 8;


            reportBuilder.AddPageHeader(string.Empty, string.Empty, DateTime.Now.ToLongDateString());

            reportBuilder.AddPageFooter("Auto-Mate for Outlook®", string.Empty, "Page %p");


            reportBuilder.AddPageFooterLine();

            reportBuilder.AddText("Auto-Mate Rules", TextStyle.Heading1);
            reportBuilder.AddHorizontalLine();

            reportBuilder.AddText("\r\n");


            // The format is "F" plus DecimalDisplayed. For example, the default of 1 gives "F1",
            // so 2.345 prints as 2.3.
            reportBuilder.AddFormatExpression(typeof(Single), this.DecimalFormatString);


            // Cleared before AddTable so the table gets no default borders. Only the
            // header-bottom, row and outer-bottom pens set below are drawn.
            reportBuilder.DefaultTablePen = null;
            reportBuilder.AddTable(GetDataView(), true);
            reportBuilder.Table.InnerPenHeaderBottom = reportDocument.NormalPen;

            reportBuilder.Table.InnerPenRow = new System.Drawing.Pen(System.Drawing.Color.Gray, reportDocument.ThinPen.Width);
            reportBuilder.Table.OuterPenBottom = new System.Drawing.Pen(System.Drawing.Color.Gray, reportDocument.ThinPen.Width);

            reportBuilder.Table.HorizontalAlignment = HorizontalAlignment.Left;

            // The first argument of each column must match a column name created in GetDataView.
            reportBuilder.AddColumn("RuleName", "Name", 2, false, false);
            reportBuilder.AddColumn("RuleType", "Type", 1, false, false,HorizontalAlignment.Left);
            reportBuilder.AddColumn("SourceFolder", "Source", 2, false, false,HorizontalAlignment.Left);
            reportBuilder.AddColumn("DestinationFolder", "Destination", 1, false, false, HorizontalAlignment.Left);
            // Closes the downward linear layout started with StartLinearLayout.
            reportBuilder.FinishLinearLayout(); //table
        }

        
        private DataView GetDataView()
        {
            // All four columns hold strings, including the rule type, which is stored as its short
            // description.
            DataTable rules = new DataTable("RuleTable");
            rules.Columns.Add("RuleName",typeof(String));
            rules.Columns.Add("RuleType", typeof(String));
            rules.Columns.Add("SourceFolder", typeof(String));
            rules.Columns.Add("DestinationFolder", typeof(String));

            // The current rule is added before MoveNext, so Rules must already be positioned on a
            // row.
            do{//loop through the rules & pass to data table
                // Example: a RuleType of 2 shows the third short description loaded in
                // MakeDocument.
                rules.Rows.Add(new object[] {_rules.RuleName,_ruletypetext[_rules.RuleType],_rules.SourceFolderPath,_rules.MoveFolderPath});    
            }while (_rules.MoveNext());

            return rules.DefaultView;
        }


    }
}
