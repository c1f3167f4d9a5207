// Stand-in for Infragistics.Win.Misc (UltraPanel, UltraButton, UltraGridBagLayoutPanel) and
// Infragistics.Win.UltraWinEditors (UltraTextEditor, UltraCalculator): plain WinForms controls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// UltraPanel nests a filling, transparent ClientArea panel and raises its Paint as
    /// PaintClient; the other controls keep their extra settings without using them.
    /// </summary>
    public class UltraPanel : Panel
    {
        public UltraPanel()
        {
            ClientArea = new Panel { Dock = DockStyle.Fill, BackColor = System.Drawing.Color.Transparent };
            ClientArea.Paint += (s, e) => PaintClient?.Invoke(this, e);
            Controls.Add(ClientArea);
        }

        public Panel ClientArea { get; }
        public event PaintEventHandler PaintClient;

        private Appearance appearance = new Appearance();
        public Appearance Appearance
        {
            get { return appearance; }
            // Only BackColor is taken from the appearance here, unlike Infragistics, which applies
            // the rest too.
            set { appearance = value; BackColor = value.BackColor; }
        }
    }

    public class UltraButton : Button
    {
        public UIElementButtonStyle ButtonStyle { get; set; }
    }

    public class UltraGridBagLayoutPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
    // A plain control in place of the calculator; its settings are kept as values.
    public class UltraCalculator : Control, ISupportInitialize
    {
        public Appearance Appearance { get; set; }
        public Appearance ButtonAppearance { get; set; }
        public Appearance ButtonHotTrackingAppearance { get; set; }
        public Appearance EditAppearance { get; set; }
        public bool ShowMemoryButtons { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
