using System.Linq;
using ObroBex.Usercontrols;
using Xunit;

namespace ObroBex.Tests
{
    public class WbsTests
    {
        /// <summary>A project window makes its WBS view at once: that must not need WPF, which Mono lacks.</summary>
        [Fact]
        public void WbsViewConstructsWithoutWpf()
        {
            using (UCTaskDiagram diagram = new UCTaskDiagram())
            {
                // The view builds its SplitContainer layout at construction without needing WPF.
                Assert.Contains(diagram.Controls.Cast<System.Windows.Forms.Control>(), control => control is System.Windows.Forms.SplitContainer);
            }
        }
    }
}
