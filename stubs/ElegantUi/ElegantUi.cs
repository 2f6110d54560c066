// Stand-in for Elegant.Ui (a commercial ribbon control suite that can't be had here): the control
// strip the add-in's HorizontalLayoutPanel derives from (a FlowLayoutPanel), its extra control
// styles, and the application-button style names.
using System;
using System.Windows.Forms;

namespace Elegant.Ui
{
    [Flags]
    public enum ControlStylesEx
    {
        None = 0,
        OptimizedDoubleBuffer = 1,
    }

    public enum RibbonApplicationButtonStyle
    {
        Office2007,
        Office2010Blue,
        Office2010Silver,
        Office2010Black,
    }

    /// <summary>A strip of controls: a FlowLayoutPanel.</summary>
    public class ControlStrip : FlowLayoutPanel
    {
        public void SetStyleEx(ControlStylesEx styles, bool value)
        {
            if ((styles & ControlStylesEx.OptimizedDoubleBuffer) != 0)
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, value);
        }
    }
}
