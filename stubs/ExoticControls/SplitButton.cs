// Stand-in for ExoticControls.SplitButton, a third-party button with a drop-down list that no
// package serves. Only the members 009 and 013 use: ButtonClick and AddDropDownItemAndHandle; the
// rest (ImageKey, ImageAlign, Text...) is Button's own. A click on the arrow part at the right edge
// shows the drop-down menu; any other click, the keyboard and PerformClick raise ButtonClick.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExoticControls
{
    public class SplitButton : Button
    {
        private const int ArrowWidth = 16;

        private readonly ContextMenuStrip dropDown = new ContextMenuStrip();
        private bool mouseUpOnArrow;

        /// <summary>Raised when the main part of the button is clicked.</summary>
        public event EventHandler ButtonClick;

        /// <summary>Adds an item to the drop-down menu; clicking it calls handler.</summary>
        public void AddDropDownItemAndHandle(string text, EventHandler handler)
        {
            dropDown.Items.Add(text, null, handler);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Button raises OnClick from inside OnMouseUp.
            mouseUpOnArrow = mevent.X >= Width - ArrowWidth;
            base.OnMouseUp(mevent);
            mouseUpOnArrow = false;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (mouseUpOnArrow)
                dropDown.Show(this, 0, Height);
            else if (ButtonClick != null)
                ButtonClick(this, e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - ArrowWidth / 2, y = Height / 2;
            pevent.Graphics.FillPolygon(SystemBrushes.ControlText,
                new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }
    }
}
