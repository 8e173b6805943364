/*
 * Tests the colour and permission helpers in parameter.
 */
using System.Drawing;
using System.Windows.Forms;
using baseclass;
using Xunit;

namespace tests
{
    public class parameterTests
    {
        [Fact]
        public void colour_storage()
        {
            // Stored colour integers keep red in the low byte, so 0x0000FF is red and blue is
            // 0xFF0000.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), parameter.cl(0x0000FF).ToArgb());
            Assert.Equal(0xFF0000, parameter.cvalue(Color.Blue));
            Assert.Equal(0x123456, parameter.cvalue(parameter.cl(0x123456)));
        }

        [Fact]
        public void colour_dialog_cancelled_gives_black()
        {
            // Closing the first open form every 200 ms dismisses the dialog, so cldiag returns as
            // cancelled.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    timer.Stop();
                    Application.OpenForms[0].Close();
                }
            };
            timer.Start();
            Assert.Equal(Color.Black.ToArgb(), parameter.cldiag().ToArgb());
            timer.Dispose();
        }

        [Fact]
        public void permission()
        {
            // Position 1 of 0100, counted from zero, is 1 and grants; position 2 is 0.
            Assert.True(parameter.query_right("0100", 1));
            Assert.False(parameter.query_right("0100", 2));
        }
    }
}
