/*
 * A multiline TextBox that adds itself to the given form and keeps its font, colour, type and
 * direction settings in public fields. It is placed at the given point measured from the parent
 * control's corner. The left mouse button drags it and the arrow keys nudge it one pixel. The
 * handlers are virtual, so subclasses can react to each move.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Printer
{
    public class PrinterTextBox : TextBox
    {
        protected Form MainObj;
        protected Control ParentBox;
        public string EName;
        public Color EColor;
        public int ESize, EStyle, EType, EDirection;
        private Point m_DragStart;

        public PrinterTextBox(Form v_MainObj, Control v_ParentBox, string v_EFontName, string v_EName, Color v_EColor, int v_ESize, int v_EStyle,
           Point v_EPoint, Size v_EWHsize, int v_EType, int v_EDirection, string v_EText)
        {
            MainObj = v_MainObj;
            ParentBox = v_ParentBox;
            EName = v_EName;
            EColor = v_EColor;
            ESize = v_ESize;
            EStyle = v_EStyle;
            EType = v_EType;
            EDirection = v_EDirection;
            Multiline = true;
            // The style number is used as a FontStyle bit set: 1 bold, 2 italic, 4 underline and 8
            // strikeout, so 10 gives italic with strikeout.
            Font = new Font(v_EFontName, v_ESize, (FontStyle)v_EStyle);
            ForeColor = v_EColor;
            // The point is offset by the parent's location plus one pixel, but the box is added to
            // the form, not the parent. Its Location is therefore in form coordinates. Example:
            // parent at (10,10) and point (96,48) give (107,59).
            Location = new Point(ParentBox.Location.X + 1 + v_EPoint.X, ParentBox.Location.Y + 1 + v_EPoint.Y);
            Size = v_EWHsize;
            Text = v_EText;
            v_MainObj.Controls.Add(this);
            BringToFront();
            MouseDown += OnMouseDown;
            MouseMove += OnMouseMove;
            KeyDown += OnKeyDown;
        }

        protected virtual void ReSetAllSubTemp()
        {
        }

        protected virtual void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Kept in the box's own client coordinates, which is also how MouseMove reports e.X
            // and e.Y.
            m_DragStart = e.Location;
        }

        protected virtual void OnMouseMove(object sender, MouseEventArgs e)
        {
            // The box moves by the cursor's offset from the grab point, so that point stays under
            // the cursor. Example: grabbed at (5,5), a move reported at (53,101) shifts it 48 px
            // right and 96 px down.
            if (e.Button == MouseButtons.Left)
                Location = new Point(Location.X + e.X - m_DragStart.X, Location.Y + e.Y - m_DragStart.Y);
        }

        protected virtual void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left) Left -= 1;
            if (e.KeyCode == Keys.Right) Left += 1;
            if (e.KeyCode == Keys.Up) Top -= 1;
            if (e.KeyCode == Keys.Down) Top += 1;
        }
    }
}
