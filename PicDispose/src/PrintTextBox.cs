/*
 * Keeps a design-surface text element and its owning PrinterDesign form in step. A mouse press
 * that selects a different element clears the form's editing fields and refills them from this
 * element. Key presses, and mouse moves with the left button held, refresh only the X and Y
 * fields. Pixel values become display units through PrintClass.Pix2Cm using the number in
 * tb_TUnit, so that text must parse as an integer or Convert.ToInt32 throws.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using Printer;

namespace PicDispose
{
    class PrintTextBox : PrinterTextBox
    {
        public PrintTextBox(Form v_MainObj, Control v_ParentBox, string v_EFontName, string v_EName, Color v_EColor, int v_ESize, int v_EStyle,
           Point v_EPoint, Size v_EWHsize, int v_EType, int v_EDirection, string v_EText)
            : base(v_MainObj, v_ParentBox, v_EFontName, v_EName, v_EColor, v_ESize, v_EStyle, v_EPoint, v_EWHsize, v_EType, v_EDirection, v_EText)
        {
        }

        /// <summary>
        /// Hides the base MainObj so the members below can reach the PrinterDesign controls without
        /// casting each time.
        /// </summary>
        private new PrinterDesign MainObj
        {
            // The cast throws at run time if the owning form is another type.
            get { return (PrinterDesign)base.MainObj; }
        }

        protected override void ReSetAllSubTemp()
        {
            // After the base reset, the colour is sent as six lowercase hex digits, each channel
            // padded to two: R=10, G=255, B=0 gives "0aff00".
            base.ReSetAllSubTemp();

            //EColor
            MainObj.ReSetEColor((Convert.ToString(EColor.R, 16).Length < 2 ? "0" + Convert.ToString(EColor.R, 16) : Convert.ToString(EColor.R, 16)) +
                (Convert.ToString(EColor.G, 16).Length < 2 ? "0" + Convert.ToString(EColor.G, 16) : Convert.ToString(EColor.G, 16)) +
                (Convert.ToString(EColor.B, 16).Length < 2 ? "0" + Convert.ToString(EColor.B, 16) : Convert.ToString(EColor.B, 16)));

            //ESize
            MainObj.ReSetESize(ESize.ToString());
            //EStyle
            if ((EStyle & 0x1) == 0x1)
                MainObj.checkBox1.Checked = true;
            else
                MainObj.checkBox1.Checked = false;
            // EStyle is a bit set, and together with the test above each bit sets its own
            // checkbox: EStyle 5 checks checkBox1 and checkBox4 and clears checkBox2 and
            // checkBox8.
            if ((EStyle & 0x2) == 0x2)
                MainObj.checkBox2.Checked = true;
            else
                MainObj.checkBox2.Checked = false;
            if ((EStyle & 0x4) == 0x4)
                MainObj.checkBox4.Checked = true;
            else
                MainObj.checkBox4.Checked = false;
            if ((EStyle & 0x8) == 0x8)
                MainObj.checkBox8.Checked = true;
            else
                MainObj.checkBox8.Checked = false;

            //EFontName
            MainObj.ReSetEFont(Font.Name);
            //EName
            MainObj.EName.Text = EName;
            //EPoint.X
            MainObj.EX.Text = PrintClass.Pix2Cm(Location.X - ParentBox.Location.X - 1, Convert.ToInt32(MainObj.tb_TUnit.Text)).ToString();
            //EPoint.Y
            MainObj.EY.Text = PrintClass.Pix2Cm(Location.Y - ParentBox.Location.Y - 1, Convert.ToInt32(MainObj.tb_TUnit.Text)).ToString();
            //EWidth
            MainObj.EWidth.Text = PrintClass.Pix2Cm(Size.Width, Convert.ToInt32(MainObj.tb_TUnit.Text)).ToString();
            //EHeight
            MainObj.EHeight.Text = PrintClass.Pix2Cm(Size.Height, Convert.ToInt32(MainObj.tb_TUnit.Text)).ToString();
            //EType
            MainObj.ReSetEType(EType.ToString());
            //EDirection
            MainObj.ReSetEDirection(EDirection.ToString());
            
            MainObj.EText.Text = Text;

            // Every load leaves button6 disabled and button7 and button8 enabled.
            MainObj.button6.Enabled = false;
            MainObj.button7.Enabled = true;
            MainObj.button8.Enabled = true;
        }


        protected override void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(sender, e);
            // Fields are reloaded only when the form shows a different trimmed name, so clicking
            // the element already loaded keeps any unsaved edits in the form.
            if (MainObj.EName.Text.Trim() != EName.Trim())
            {
                // Clears the form before ReSetAllSubTemp fills it again.
                MainObj.ClearTempSub();
                ReSetAllSubTemp();
            }
        }

        protected override void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(sender, e);
            // Position is measured from ParentBox's top-left less one pixel: Location.X 121 with
            // the parent at 20 gives 100 pixels before conversion.
            MainObj.EX.Text = PrintClass.Pix2Cm(Location.X - ParentBox.Location.X - 1, Convert.ToInt32(MainObj.tb_TUnit.Text)).ToString();
            MainObj.EY.Text = PrintClass.Pix2Cm(Location.Y - ParentBox.Location.Y - 1, Convert.ToInt32(MainObj.tb_TUnit.Text)).ToString();
        }


        protected override void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(sender, e);
            // Only a left-button drag updates the position fields, so hovering leaves them
            // unchanged.
            if (e.Button == MouseButtons.Left)
            {
                MainObj.EX.Text = PrintClass.Pix2Cm(Location.X - ParentBox.Location.X - 1, Convert.ToInt32(MainObj.tb_TUnit.Text)).ToString();
                MainObj.EY.Text = PrintClass.Pix2Cm(Location.Y - ParentBox.Location.Y - 1, Convert.ToInt32(MainObj.tb_TUnit.Text)).ToString();
            }
        }
    }
}
