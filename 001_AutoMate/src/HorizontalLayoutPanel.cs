/*
 * Lays out the visible child controls of a ribbon control strip in one left-to-right row. Each
 * control keeps its own size and is placed using its margins and the panel's left and top padding.
 * The custom OnLayout replaces the strip's own positioning each time layout runs.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Elegant.Ui;
namespace AutoMate
{
	[ToolboxItem(true)]
	public class HorizontalLayoutPanel : ControlStrip
	{
		///<summary>
		///Constructor
		///</summary>
		public HorizontalLayoutPanel()
		{
            FlowDirection = FlowDirection.LeftToRight;
            SetStyleEx(ControlStylesEx.OptimizedDoubleBuffer, true);
		}
		protected override void OnLayout(LayoutEventArgs levent)
		{
		    int x = Padding.Left;
            // Hidden controls are skipped and take up no horizontal space.
            for (int i= 0; i < Controls.Count; i++){

                Control control = Controls[i];

                if (control.Visible)
                {
                    var margin = control.Margin;
                    var size = control.Size;
                    x += margin.Left;
                    // Every top edge is the top padding plus the control's own top margin, so
                    // controls are top-aligned, not centred.
                    int y = Padding.Top + margin.Top;

                    control.Bounds = new System.Drawing.Rectangle(
                        new System.Drawing.Point(x, y), size
                        );

                    // Example: left padding 3 and a control with margins 2/2 and width 40 place it
                    // at x=5, and the next control starts from x=47.
                    x += size.Width + margin.Right;
                }
            }
            
		}
	}
}
