/*
 * Builds a modal dialog in code: a word-wrapped label across the top and a right-aligned row of
 * buttons below it. Each button carries its DialogResult, so a click closes ShowDialog with that
 * result, and the first button is the AcceptButton that Enter presses.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DiscInstaller
{
    /// <summary>
    /// A small modal message box with one or two buttons; ShowDialog returns the result of the
    /// button that was clicked.
    /// </summary>
    public class FormMessageBox : Form
    {
        public FormMessageBox(string text, string caption, string button, DialogResult result)
            : this(text, caption, new[] { button }, new[] { result })
        {
        }

        public FormMessageBox(string text, string caption, string button1, DialogResult result1, string button2, DialogResult result2)
            : this(text, caption, new[] { button1, button2 }, new[] { result1, result2 })
        {
        }

        /// <summary>
        /// results must hold at least as many entries as buttons; entry i belongs to button i.
        /// </summary>
        private FormMessageBox(string text, string caption, string[] buttons, DialogResult[] results)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(400, 160);
            Controls.Add(new LabelX
            {
                Name = "labelXMsg",
                Text = text,
                Font = new Font("Microsoft Sans Serif", 10F),
                Bounds = new Rectangle(12, 12, 376, 96),
                TextLineAlignment = StringAlignment.Near,
                WordWrap = true
            });
            for (int i = 0; i < buttons.Length; i++)
            {
                // Buttons are 90 wide on a 102 step from the right edge: with two buttons in the
                // 400-wide client, i=0 sits at x=196 and i=1 at x=298, ending 12 short of the
                // edge.
                Button button = new Button
                {
                    Text = buttons[i],
                    DialogResult = results[i],
                    BackColor = SystemColors.Control,
                    Bounds = new Rectangle(ClientSize.Width - (buttons.Length - i) * 102, 120, 90, 28)
                };
                Controls.Add(button);
                if (i == 0)
                    AcceptButton = button;
            }
        }
    }
}
