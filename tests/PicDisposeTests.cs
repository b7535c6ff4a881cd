/*
 * Drives PrinterDesign through adding, pressing, dragging, nudging, modifying and deleting one
 * element. It calls Control's protected event-raising methods by reflection instead of sending
 * real input. The assertions require pressing a box to copy its settings back into the fields and
 * enable Modify and Delete. Moving a box must rewrite EX and EY in centimetres at the form's
 * default 96 dpi.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PicDispose;
using Printer;
using Xunit;

namespace Tests
{
    public class PicDisposeTests
    {
        private static void Raise(Control v_Control, string v_Method, object v_Args)
        {
            // Finds Control's protected OnX overload by the exact argument type, such as
            // OnMouseDown(MouseEventArgs). Invoking it runs any override and raises the event, so
            // every subscribed handler runs.
            typeof(Control).GetMethod(v_Method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { v_Args.GetType() }, null)
                .Invoke(v_Control, new[] { v_Args });
        }

        private static PrinterTextBox AddAndPress(PrinterDesign v_Form)
        {
            v_Form.EName.Text = "标题";
            v_Form.EText.Text = "收料单";
            v_Form.EFont.Text = "Sans";
            v_Form.ESize.Text = "12";
            v_Form.EColor.Text = "ff000a";
            // At 96 dpi, 2.54 cm is 96 px and 1.27 cm is 48 px, so the box starts 96 px right of
            // and 48 px below the paper's corner, 192 by 96 px in size.
            v_Form.EX.Text = "2.54";
            v_Form.EY.Text = "1.27";
            v_Form.EWidth.Text = "5.08";
            v_Form.EHeight.Text = "2.54";
            v_Form.EType.Text = "1";
            v_Form.EDirection.Text = "2";
            // Italic and strikeout give style 10, which the press below must turn back into the
            // false, true, false, true check-box pattern.
            v_Form.checkBox2.Checked = v_Form.checkBox8.Checked = true;
            v_Form.button6.PerformClick();
            PrinterTextBox m_Box = v_Form.Controls.OfType<PrinterTextBox>().Single();
            // The press at (5,5) sets the drag start and makes this box the pressed one.
            Raise(m_Box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            return m_Box;
        }

        [Fact]
        public void DesignerAddsShowsMovesModifiesAndDeletesAnElement()
        {
            using (PrinterDesign m_Form = new PrinterDesign())
            {
                m_Form.Show();
                PrinterTextBox m_Box = AddAndPress(m_Form);
                Assert.Equal(new[] { "标题", "收料单", "12", "ff000a", "2.54", "1.27", "5.08", "2.54", "1", "2" },
                    new[] { m_Form.EName, m_Form.EText, m_Form.ESize, m_Form.EColor, m_Form.EX, m_Form.EY, m_Form.EWidth, m_Form.EHeight, m_Form.EType, m_Form.EDirection }.Select(t => t.Text));
                Assert.Equal(new[] { false, true, false, true }, new[] { m_Form.checkBox1, m_Form.checkBox2, m_Form.checkBox4, m_Form.checkBox8 }.Select(c => c.Checked));
                Assert.False(m_Form.button6.Enabled);
                Assert.True(m_Form.button7.Enabled && m_Form.button8.Enabled);

                // The drag shifts the box 48 px right and 96 px down, to 144 px from the paper's
                // corner on both axes. 144 * 2.54 / 96 gives 3.81 cm.
                Raise(m_Box, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5 + 48, 5 + 96, 0));
                Assert.Equal("3.81", m_Form.EX.Text);
                Assert.Equal("3.81", m_Form.EY.Text);
                // One pixel left leaves 143 px, and 143 * 2.54 / 96 = 3.7835, which rounds to
                // 3.78.
                Raise(m_Box, "OnKeyDown", new KeyEventArgs(Keys.Left));
                Assert.Equal("3.78", m_Form.EX.Text);

                m_Form.EText.Text = "改过";
                // A second press must not overwrite the edited text field.
                Raise(m_Box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("改过", m_Form.EText.Text);
                // Modify replaces the pressed box with one built from the fields, so the only box
                // left shows the edited text.
                m_Form.button7.PerformClick();
                Assert.Equal("改过", m_Form.Controls.OfType<PrinterTextBox>().Single().Text);
                Assert.True(m_Form.button6.Enabled);

                // The box that Modify built has not been pressed yet, so it is pressed here to
                // become Delete's target.
                Raise(m_Form.Controls.OfType<PrinterTextBox>().Single(), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                m_Form.button8.PerformClick();
                Assert.Empty(m_Form.Controls.OfType<PrinterTextBox>());

                AddAndPress(m_Form);
                // The paper panel is the form's only Panel; pressing it must clear the fields and
                // leave only Add enabled.
                Raise(m_Form.Controls.OfType<Panel>().Single(), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("", m_Form.EName.Text);
                Assert.True(m_Form.button6.Enabled);
                Assert.False(m_Form.button7.Enabled || m_Form.button8.Enabled);
            }
        }
    }
}
