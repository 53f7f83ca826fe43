/*
 * Builds a small window with a label, a text box and a button, then hands the form to
 * ControlResize. SavePosition is called once, after the three controls are added, and the Resize
 * handler is attached only afterwards, so every Resize call comes after the saved layout exists.
 * Main enables visual styles and runs the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryResize;

namespace ResizeExample {

    // Example of the ClassLibraryResize library: the controls keep their proportions when the
    // window is resized.
    class ExampleForm : Form {
        private readonly ControlResize _resize;

        public ExampleForm() {
            Text = "ControlResize example";
            ClientSize = new Size(400, 240);
            Controls.Add(new Label { Name = "lblTitle", Text = "Resize this window", Location = new Point(20, 20), Size = new Size(360, 30) });
            Controls.Add(new TextBox { Name = "txtValue", Location = new Point(20, 70), Size = new Size(240, 25) });
            Controls.Add(new Button { Name = "btnOK", Text = "OK", Location = new Point(280, 70), Size = new Size(100, 25) });

            _resize = new ControlResize(this);
            _resize.SavePosition();
            Resize += (s, e) => _resize.Resize();
        }

        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
