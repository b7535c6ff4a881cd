/*
 * A form for laying out text elements on a white panel that stands for the paper. The right-hand
 * column holds fields for one element, with position and size in centimetres, four style check
 * boxes and Add, Modify and Delete buttons. Add builds a box from the fields. Modify builds a new
 * box and then disposes the last pressed one. Delete only disposes it. Each button, and any click
 * on the paper, then clears the fields. m_Pressed is set only when one of the boxes built here is
 * pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Printer;

namespace PicDispose
{
    public class PrinterDesign : Form
    {
        public TextBox tb_TUnit, EName, EText, EFont, ESize, EColor, EX, EY, EWidth, EHeight, EType, EDirection;
        public CheckBox checkBox1, checkBox2, checkBox4, checkBox8;
        public Button button6, button7, button8;
        private Panel m_Paper = new Panel();
        private Control m_Pressed;
        /// <summary>
        /// Current layout row: Add puts each control at y = 10 + m_Row * 28. The twelve fields use
        /// rows 0 to 11, the check boxes rows 12 and 13, and the buttons row 14 at y = 402.
        /// </summary>
        private int m_Row;

        public PrinterDesign()
        {
            Text = "打印设计";
            ClientSize = new Size(640, 480);
            m_Paper.SetBounds(10, 10, 400, 460);
            m_Paper.BackColor = Color.White;
            m_Paper.BorderStyle = BorderStyle.FixedSingle;
            m_Paper.MouseDown += delegate { ClearTempSub(); };
            Controls.Add(m_Paper);
            tb_TUnit = AddField("dpi");
            // The dpi field is not in ClearTempSub's list, so this value survives every clear.
            tb_TUnit.Text = "96";
            EName = AddField("名称");
            EText = AddField("内容");
            EFont = AddField("字体");
            ESize = AddField("字号");
            EColor = AddField("颜色");
            EX = AddField("X(cm)");
            EY = AddField("Y(cm)");
            EWidth = AddField("宽(cm)");
            EHeight = AddField("高(cm)");
            EType = AddField("类型");
            EDirection = AddField("方向");
            checkBox1 = Add(new CheckBox(), "粗体", 420, 60);
            checkBox2 = Add(new CheckBox(), "斜体", 480, 60);
            checkBox4 = Add(new CheckBox(), "下划线", 540, 70);
            m_Row++;
            checkBox8 = Add(new CheckBox(), "删除线", 420, 70);
            m_Row++;
            button6 = Add(new Button(), "添加", 420, 60);
            button7 = Add(new Button(), "修改", 490, 60);
            button8 = Add(new Button(), "删除", 560, 60);
            button6.Click += delegate { NewElement(); ClearTempSub(); };
            // NewElement runs before the dispose, so if a field fails to parse, the exception
            // leaves the old box in place.
            button7.Click += delegate { NewElement(); m_Pressed.Dispose(); ClearTempSub(); };
            button8.Click += delegate { m_Pressed.Dispose(); ClearTempSub(); };
            // Runs last because it touches every field, check box and button created above.
            ClearTempSub();
        }

        private T Add<T>(T v_Control, string v_Text, int v_X, int v_Width) where T : Control
        {
            v_Control.Text = v_Text;
            v_Control.SetBounds(v_X, 10 + m_Row * 28, v_Width, 24);
            Controls.Add(v_Control);
            return v_Control;
        }

        private TextBox AddField(string v_Label)
        {
            Add(new Label(), v_Label, 420, 60);
            // The label takes x 420 to 480 and its text box x 480 to 630, on the same row.
            TextBox m_Field = Add(new TextBox(), "", 480, 150);
            m_Row++;
            return m_Field;
        }

        private static int Cm2Pix(TextBox v_Field, int v_Dpi)
        {
            return PrintClass.Cm2Pix(Convert.ToDouble(v_Field.Text), v_Dpi);
        }

        private void NewElement()
        {
            int m_Dpi = Convert.ToInt32(tb_TUnit.Text);
            // The check boxes map to the FontStyle bits that PrinterTextBox casts to. For example,
            // italic and strikeout give 2 | 8 = 10.
            int m_Style = (checkBox1.Checked ? 1 : 0) | (checkBox2.Checked ? 2 : 0) | (checkBox4.Checked ? 4 : 0) | (checkBox8.Checked ? 8 : 0);
            // The colour field holds hex digits without '#', so "ff000a" becomes #ff000a, red 255
            // and blue 10. The position and size fields go from centimetres to pixels at the
            // current dpi.
            PrintTextBox m_Box = new PrintTextBox(this, m_Paper, EFont.Text, EName.Text, ColorTranslator.FromHtml("#" + EColor.Text), Convert.ToInt32(ESize.Text), m_Style,
                new Point(Cm2Pix(EX, m_Dpi), Cm2Pix(EY, m_Dpi)), new Size(Cm2Pix(EWidth, m_Dpi), Cm2Pix(EHeight, m_Dpi)),
                Convert.ToInt32(EType.Text), Convert.ToInt32(EDirection.Text), EText.Text);
            // Subscribed after the constructor's own MouseDown handler, so pressing any box built
            // here makes it the target of Modify and Delete.
            m_Box.MouseDown += delegate { m_Pressed = m_Box; };
        }

        /// <summary>
        /// These setters write raw text into a field. It is parsed only when Add or Modify builds a
        /// box.
        /// </summary>
        public void ReSetEColor(string v_EColor)
        {
            EColor.Text = v_EColor;
        }

        public void ReSetESize(string v_ESize)
        {
            ESize.Text = v_ESize;
        }

        public void ReSetEFont(string v_EFont)
        {
            EFont.Text = v_EFont;
        }

        public void ReSetEType(string v_EType)
        {
            EType.Text = v_EType;
        }

        public void ReSetEDirection(string v_EDirection)
        {
            EDirection.Text = v_EDirection;
        }

        public void ClearTempSub()
        {
            foreach (TextBox m_Field in new TextBox[] { EName, EText, EFont, ESize, EColor, EX, EY, EWidth, EHeight, EType, EDirection })
                m_Field.Text = "";
            checkBox1.Checked = checkBox2.Checked = checkBox4.Checked = checkBox8.Checked = false;
            button6.Enabled = true;
            button7.Enabled = button8.Enabled = false;
        }
    }
}
