/*
 * Checks ControlResize from the outside: after SavePosition records the layout, Resize scales the
 * controls' bounds and font by the ratio of the host's current size to the saved one. The second
 * test shows that fontSizeMax caps the scaled font and that a negative resizeLevel leaves the
 * controls as they are.
 */
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryResize;
using Xunit;

namespace DORBETEC.Tests
{
    public class ControlResizeTests
    {
        [Fact]
        public void ResizeScalesPositionSizeAndFontFromTheSavedLayout()
        {
            var host = new Panel { Size = new Size(400, 200) };
            var box = new GroupBox { Name = "box", Location = new Point(20, 10), Size = new Size(200, 100) };
            var button = new Button { Name = "btn", Location = new Point(10, 20), Size = new Size(100, 30), Font = new Font(FontFamily.GenericSansSerif, 10) };
            box.Controls.Add(button);
            host.Controls.Add(box);
            host.Controls.Add(new Label { Location = new Point(0, 0), Size = new Size(50, 20) });

            var resize = new ControlResize(host);
            resize.SavePosition();
            host.Size = new Size(800, 300);
            // Calling Resize twice and getting the same bounds shows that the scale comes from the
            // saved layout and is not compounded on the last result.
            resize.Resize();
            resize.Resize();

            // The host grows from 400×200 to 800×300, so x scales by 2 and y by 1.5: the box at
            // (20,10,200,100) becomes (40,15,400,150).
            Assert.Equal(new Rectangle(40, 15, 400, 150), box.Bounds);
            // The nested button scales the same way, from (10,20,100,30) to (20,30,200,45), and
            // its font goes from 10 to 15 (10 × 1.5).
            Assert.Equal(new Rectangle(20, 30, 200, 45), button.Bounds);
            Assert.Equal(15, (int)button.Font.Size);

            // Layout runs again once the resize is done: a docked control added now fills the host.
            var fill = new Panel { Dock = DockStyle.Fill };
            host.Controls.Add(fill);
            Assert.Equal(host.ClientSize, fill.Size);
        }

        [Fact]
        public void FontIsClampedAndNegativeLevelTurnsResizingOff()
        {
            var host = new Panel { Size = new Size(100, 100) };
            var label = new Label { Name = "lbl", Size = new Size(50, 20), Font = new Font(FontFamily.GenericSansSerif, 20) };
            host.Controls.Add(label);

            var resize = new ControlResize(host) { fontSizeMax = 30 };
            resize.SavePosition();
            host.Size = new Size(300, 300);
            resize.Resize();
            // The host triples from 100 to 300, so the font would become 20 × 3 = 60, but it is
            // capped at 30.
            Assert.Equal(30, (int)label.Font.Size);

            var off = new ControlResize(host) { resizeLevel = -1 };
            off.SavePosition();
            host.Size = new Size(600, 600);
            off.Resize();
            // The width stays at 150 from the first resize, instead of the 300 that doubling the
            // host from 300 to 600 would give.
            Assert.Equal(150, label.Width);
        }
    }
}
