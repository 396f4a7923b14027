/*
 * Opens the ML2Mini window and checks that it shows fourteen top-level controls and a combo box
 * with four items, and that closing it disposes it.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ML2MiniTests
    {
        [Fact]
        public void WindowOpensWithItsControlsAndListAndCloses()
        {
            var form = new ML2Mini.ML2Mini();
            form.Show();

            Assert.Equal(14, form.Controls.Count);
            Assert.Equal(4, form.Controls.OfType<ComboBox>().Single().Items.Count);
            form.Close();
            Assert.True(form.IsDisposed);
        }
    }
}
