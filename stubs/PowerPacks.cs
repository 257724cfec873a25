// Stand-in for Microsoft.VisualBasic.PowerPacks (ShapeContainer, Shape, RectangleShape): the Visual
// Basic Power Packs are neither served by NuGet nor part of Mono. It holds only the members that
// SettingsForm.Designer.cs uses; the container draws each rectangle's border.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }

        internal abstract void Draw(Graphics g);
    }

    public class RectangleShape : Shape
    {
        internal override void Draw(Graphics g)
        {
            g.DrawRectangle(SystemPens.WindowText, new Rectangle(Location, Size));
        }
    }

    public class ShapeContainer : UserControl
    {
        private List<Shape> shapes = new List<Shape>();

        public List<Shape> Shapes
        {
            get { return shapes; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in shapes)
                shape.Draw(e.Graphics);
        }

        /// <summary>
        /// The shapes scale with the form, as the controls beside them do.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            foreach (Shape shape in shapes)
            {
                if ((specified & BoundsSpecified.Location) != 0)
                    shape.Location = new Point((int)(shape.Location.X * factor.Width), (int)(shape.Location.Y * factor.Height));
                if ((specified & BoundsSpecified.Size) != 0)
                    shape.Size = new Size((int)(shape.Size.Width * factor.Width), (int)(shape.Size.Height * factor.Height));
            }
        }
    }
}
