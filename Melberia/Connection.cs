/*
 * Holds one drawn link between two node ports: the nodes and port numbers at each end, the two
 * screen points, a name and a colour, plus a GraphicsPath built from those points.
 */
using System.Drawing;

namespace Melberia
{
    public class Connection
    {
        private Point _Start;
        private Point _End;
        private Node _StartNode;
        private Node _EndNode;

        private int _StartPort;
        private int _EndPort;

        private string _Name = "";

        private Color _color = Color.Black;

        public Connection()
        {

        }

        public int StartPort
        {
            get { return _StartPort; }
            set { _StartPort = value; }
        }

        public int EndPort
        {
            get { return _EndPort; }
            set { _EndPort = value; }
        }

        public Node StartNode
        {
            get { return _StartNode; }
            set { _StartNode = value; }
        }

        public Node EndNode
        {
            get { return _EndNode; }
            set { _EndNode = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value;}
        }

        public Point Start
        {
            get { return _Start; }
            set { _Start = value; }
        }

        public Point End
        {
            get { return _End; }
            set { _End = value;}
        }

        public Color color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Created once per connection and reused; RefreshPath resets it in place, so anyone
        /// holding the Path object sees the new shape.
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

        public System.Drawing.Drawing2D.GraphicsPath Path
        {
            get { return path; }
        }

        /// <summary>
        /// Setting Start or End does not update the path, so call this after moving either point;
        /// it rebuilds the path as one straight segment from Start to End.
        /// </summary>
        public void RefreshPath()
        {
            path.Reset();
            path.StartFigure();
            path.AddLine(this.Start, this.End);
            path.CloseFigure();
        }
    }
}
