// Stand-in for DevComponents.DotNetBar.Layout, which no registry here serves. It holds only the
// members that the program calls, and lays its items out in order: each Width percent of the row
// and Height tall, inside its Padding, with its Text drawn in Style.Font to the left of its Control.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Layout
{
    public enum eLayoutSizeType
    {
        Percent
    }

    public class LayoutItemBase
    {
    }

    public class LayoutGroup
    {
        public List<LayoutItemBase> Items { get; } = new List<LayoutItemBase>();
    }

    public class ItemStyle
    {
        public Font Font { get; set; }
    }

    public class LayoutControlItem : LayoutItemBase
    {
        public Control Control { get; set; }
        public int Height { get; set; }
        public Size MinSize { get; set; }
        public string Name { get; set; }
        public Padding Padding { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
        public string Text { get; set; } = "";
        public int Width { get; set; }
        public eLayoutSizeType WidthType { get; set; }

        /// <summary>
        /// The item's area inside its Padding, where its label and its Control stand.
        /// </summary>
        internal Rectangle Inner;

        internal Font LabelFont
        {
            get { return Style.Font ?? SystemFonts.DefaultFont; }
        }
    }

    public class LayoutControl : Control
    {
        public LayoutGroup RootGroup { get; } = new LayoutGroup();

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 0, y = 0, rowHeight = 0;
            foreach (LayoutControlItem item in RootGroup.Items)
            {
                int width = System.Math.Max(ClientSize.Width * item.Width / 100, item.MinSize.Width);
                if (x > 0 && x + width > ClientSize.Width)
                {
                    x = 0;
                    y += rowHeight;
                    rowHeight = 0;
                }
                Rectangle inner = new Rectangle(x + item.Padding.Left, y + item.Padding.Top,
                    width - item.Padding.Horizontal, item.Height - item.Padding.Vertical);
                item.Inner = inner;
                int labelWidth = item.Text.Length > 0 ? TextRenderer.MeasureText(item.Text, item.LabelFont).Width : 0;
                if (item.Control != null)
                {
                    item.Control.Bounds = new Rectangle(inner.X + labelWidth, inner.Y, inner.Width - labelWidth, inner.Height);
                }
                x += width;
                rowHeight = System.Math.Max(rowHeight, item.Height);
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (LayoutControlItem item in RootGroup.Items)
            {
                TextRenderer.DrawText(e.Graphics, item.Text, item.LabelFont, item.Inner, ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
