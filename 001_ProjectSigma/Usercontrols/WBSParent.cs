using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using ObroBex.Usercontrols.WPF;

namespace ObroBex.Usercontrols
{
    /// <summary>
    /// Hosts the WPF WBS diagram (WPFWBSControl) in a Windows Forms view.
    /// The host and the diagram are made when first shown or used, in methods of their own,
    /// so that making this control loads no WPF assembly (there is no WPF on Mono).
    /// </summary>
    public class WBSParent : UserControl
    {
        Control host;

        public WBSParent()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CreateHost();
        }

        private void CreateHost()
        {
            // Both OnLoad and Diagram call this, so the guard keeps Controls to a single host.
            if (host != null)
                return;
            host = NewHost();
            // Fill makes the WPF diagram resize along with this control.
            host.Dock = DockStyle.Fill;
            this.Controls.Add(host);
        }

        private Control NewHost()
        {
            return new ElementHost { Child = new WPFWBSControl() };
        }

        private WPFWBSControl Diagram
        {
            get
            {
                // Calls made before the control is first shown build the host here instead of
                // failing.
                CreateHost();
                // The cast holds because host is only ever assigned from NewHost.
                return (WPFWBSControl)((ElementHost)host).Child;
            }
        }

        public void Refill()
        {
            Diagram.Refill();
        }

        public void Zoomin()
        {
            Diagram.ZoomIn();
        }

        public void ZoomOut()
        {
            Diagram.ZoomOut();
        }

        public void ZoomToNormal()
        {
            Diagram.ZoomToNormal();
        }

        public void Find()
        {
            Diagram.Find();
        }

        public Image Print(PrintDialog dialog)
        {
            return Diagram.PrintCanvas(dialog);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WBSParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WBSParent";
            this.Size = new System.Drawing.Size(860, 466);
            this.ResumeLayout(false);
        }
    }
}
