// Stand-in for the Infragistics WinForms base types (Infragistics.Win): appearance settings and
// the enums that the program's designer code sets. Values are kept as plain properties.
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum GradientStyle { Default, None, Horizontal, Vertical, HorizontalBump, ForwardDiagonal, Circular }
    public enum BackHatchStyle { Default, None, DiagonalCross, Percent10 }
    public enum Alpha { Default, Opaque, Transparent }
    public enum TextTrimming { Default, None, EllipsisCharacter }
    public enum GradientAlignment { Default, Element }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Etched, Rounded4Thick }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2010 }
    public enum UIElementButtonStyle { Default, Button, Office2010Button }

    public class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public string BoldAsString
        {
            get { return Bold.ToString(); }
            set { Bold = value == "True" ? DefaultableBoolean.True : value == "False" ? DefaultableBoolean.False : DefaultableBoolean.Default; }
        }
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
    }

    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3DBase { get; set; }
        public Alpha BorderAlpha { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public BackHatchStyle BackHatchStyle { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public string TextHAlignAsString { get; set; }
        public FontData FontData { get; } = new FontData();
    }
}

namespace Infragistics.Win.AppStyling
{
    /// <summary>
    /// StyleManager.Load does nothing in this stub, unlike Infragistics, where it reads the named
    /// .isl style library and applies its styles to the application's controls.
    /// </summary>
    public static class StyleManager
    {
        // Application style libraries (.isl) are not used by the stand-in controls.
        public static void Load(string path)
        {
        }
    }
}
