// Stand-in for DevComponents DotNetBar (a commercial WinForms control suite that can't be had here):
// the enumerations the add-in's designer files and code name. Values only style things here.
namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, Office2010, Windows7, StyleManagerControlled, Metro, VS2010 }
    public enum eStyle { Office2007Blue, Office2007Silver, Office2007Black, Office2007VistaGlass, Office2010Silver, Office2010Blue, Office2010Black, Windows7Blue, VisualStudio2010Blue, Office2016, Metro }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eButtonColor { Flat, Blue, BlueOrb, BlueWithBackground, Magenta, MagentaWithBackground, Office2007WithBackground, Orange, OrangeWithBackground, White }
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eTooltipColor { Default, Blue, Yellow, Green, Red, Magenta, Gray, Lemon, Silver, System, Office2003 }
    public enum eOrientation { Horizontal, Vertical }
    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched, Raised, Lowered }
    public enum eBorderType { None, SingleLine, DoubleLine, Bump, Etched, Raised, Sunken, RaisedInner, SunkenOuter }
    public enum eColorSchemePart { None, BarBackground, BarBackground2, BarDockedBorder, ItemBackground, ItemBackground2, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText, Custom }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eStyleBackgroundImage { Stretch, Center, Tile, TopLeft, TopRight, BottomLeft, BottomRight }
    public enum eShortcut { None, CtrlA, CtrlC, CtrlD, CtrlN, CtrlP, CtrlR, CtrlT, CtrlV, CtrlX, AltDown }
    public enum eItemAlignment { Near, Center, Far }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eTabStripAlignment { Top, Bottom, Left, Right }
    public enum eSuperTabStyle { Office2007, Office2010BackstageBlue, OneNote2007, VisualStudio2008Dock, VisualStudio2008Document, WinMediaPlayer12, OfficeMobile2014 }
    public enum eWizardButtonState { Auto, True, False }
    public enum eWizardPageChangeSource { BackButton, NextButton, Code }
    public enum eSymbolSet { Awesome, Material }
    public enum eToastPosition { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum eHotTrackingStyle { Default, None, Color, Image }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eRibbonTabColor { Default, Magenta, Green, Orange }
    public enum eRibbonTabGroupColor { Default, Magenta, Orange, Green, Purple }
    public enum eGrabHandleStyle { None, Office2003, Office2007, Stripe }
}

namespace DevComponents.DotNetBar.Controls
{
    public enum eDesktopAlertColor { Default, Black, Blue, BlueGray, Brown, DarkBlue, DarkRed, Green, Orange, Purple, Red }
    public enum eAlertPosition { TopLeft, TopRight, BottomLeft, BottomRight }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Long, Short, Time, Custom }
}
