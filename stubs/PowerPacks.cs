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
    }
}
