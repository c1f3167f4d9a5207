// Stand-in for the Infragistics gauge (Infragistics.Win.UltraWinGauge and
// Infragistics.UltraGauge.Resources): a plain control that keeps the gauge settings as values.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGauge
{
    /// <summary>
    /// A gauge control lists radial gauges; each gauge has a dial and scales, and each scale has
    /// axes, labels, major and minor tick marks and needle markers, all of them parts that carry
    /// brush and stroke elements.
    /// </summary>
    public class UltraGauge : Control
    {
        /// <summary>
        /// Nothing reads this list, so the control draws no gauge, unlike Infragistics, which
        /// renders the gauges it holds.
        /// </summary>
        public List<Infragistics.UltraGauge.Resources.RadialGauge> Gauges { get; } = new List<Infragistics.UltraGauge.Resources.RadialGauge>();
    }
}

namespace Infragistics.UltraGauge.Resources
{
    public enum Measure { Pixels, Percent }
    public enum Gradient { Horizontal, Vertical }
    public enum RadialLabelOrientation { Horizontal }

    public class BrushElement
    {
        public Rectangle RelativeBounds { get; set; }
        public Measure RelativeBoundsMeasure { get; set; }
    }

    public class ColorStop
    {
        public Color Color { get; set; }
        public float Stop { get; set; }
    }

    public class SolidFillBrushElement : BrushElement
    {
        public Color Color { get; set; }
    }

    public class SimpleGradientBrushElement : BrushElement
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public Gradient GradientStyle { get; set; }
    }

    public class RadialGradientBrushElement : BrushElement
    {
        public Color CenterColor { get; set; }
        public Color SurroundColor { get; set; }
        public PointF CenterPoint { get; set; }
        public PointF FocusScales { get; set; }
    }

    public class MultiStopRadialGradientBrushElement : BrushElement
    {
        public List<ColorStop> ColorStops { get; } = new List<ColorStop>();
        public PointF CenterPoint { get; set; }
        public PointF FocusScales { get; set; }
    }

    public class BrushElementGroup : BrushElement
    {
        public List<BrushElement> BrushElements { get; } = new List<BrushElement>();
    }

    public class StrokeElement
    {
        public List<BrushElement> BrushElements { get; } = new List<BrushElement>();
        public double Thickness { get; set; }
    }

    public class GaugePart
    {
        public List<BrushElement> BrushElements { get; } = new List<BrushElement>();
        public StrokeElement StrokeElement { get; } = new StrokeElement();
    }

    public class Tickmarks : GaugePart
    {
        public double StartExtent { get; set; }
        public double EndExtent { get; set; }
        public int StartWidth { get; set; }
        public int EndWidth { get; set; }
        public double Frequency { get; set; }
    }

    public class Labels : GaugePart
    {
        public double Extent { get; set; }
        public Font Font { get; set; }
        public RadialLabelOrientation Orientation { get; set; }
        public double PostInitial { get; set; }
        public double SpanMaximum { get; set; }
    }

    public class NeedleAnchor : GaugePart
    {
        public double Radius { get; set; }
        public Measure RadiusMeasure { get; set; }
    }

    public class RadialGaugeNeedle : GaugePart
    {
        public bool AllowDrag { get; set; }
        public string Key { get; set; }
        public double Value { get; set; }
        public double StartExtent { get; set; }
        public double MidExtent { get; set; }
        public double EndExtent { get; set; }
        public double StartWidth { get; set; }
        public double MidWidth { get; set; }
        public double EndWidth { get; set; }
        public Measure WidthMeasure { get; set; }
        public NeedleAnchor Anchor { get; } = new NeedleAnchor();
    }

    public class NumericAxis
    {
        public double EndValue { get; set; }
    }

    public class RadialGaugeScale
    {
        public string Key { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public List<NumericAxis> Axes { get; } = new List<NumericAxis>();
        public Labels Labels { get; } = new Labels();
        public Tickmarks MajorTickmarks { get; } = new Tickmarks();
        public Tickmarks MinorTickmarks { get; } = new Tickmarks();
        public List<RadialGaugeNeedle> Markers { get; } = new List<RadialGaugeNeedle>();
    }

    public class RadialGauge
    {
        public GaugePart Dial { get; } = new GaugePart();
        public List<RadialGaugeScale> Scales { get; } = new List<RadialGaugeScale>();
    }
}
