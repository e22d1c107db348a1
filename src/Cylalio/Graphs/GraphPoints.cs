/*
 * Keeps one data series for a chart: a list of points, a pen and brush built from its colour, a
 * visibility flag, and labels for points added by label. Labelled points receive consecutive x
 * values 0, 1, 2 from a counter, and each label is stored under the same number.
 */
using System.Collections;
using System.Drawing;

namespace Cylalio.Graphs
{
	public class GraphPoints
	{
		public GraphPoints(Color color)
		{
			pen			= new Pen(color, 1);
			brush		= new SolidBrush(color);
			bVisible	= true;
		}

		public void AddPoint(float x, float y)
		{
			PointF point    = new PointF(x, y);
			line.Add(point);
		}

		public int AddPoint(string label, float y)
		{
			// The x value comes from the counter, not the list length. RemovePoint and ClearPoints
			// leave the counter alone, and AddPoint(x, y) does not advance it, so after any of
			// these the two can differ.
			float x					= max;
			labelMap[max]			= label;

			AddPoint(x, y);
			max++;

			return max-1;
		}

		public void RemovePoint(int index)
		{
			line.RemoveAt(index);
		}

		public void ClearPoints()
		{
			line.Clear();
		}

		public string GetLabel(int x)
		{
			// A Hashtable lookup of an absent key yields null, so an unknown index gives an empty
			// label.
			string label		= (string) labelMap[x];

			if (null == label) {
				label			= "";
			}

			return label;
		}

		public ArrayList GetPoints()
		{
			return line;
		}

		public void GetMin(out float fMinX, out float fMinY)
		{
			// On an empty series both outputs stay at float.MaxValue; GetMax likewise leaves both
			// at float.MinValue.
			fMinX				= float.MaxValue;
			fMinY				= float.MaxValue;

			IEnumerator en		= line.GetEnumerator();

			while (en.MoveNext()) {

				PointF pt		= (PointF) en.Current;
				float x			= pt.X;

				if (x < fMinX) {
					fMinX		= x;
				}

				float y			= pt.Y;

				if (y < fMinY) {
					fMinY		= y;
				}
			}
		}

		public void GetMax(out float fMaxX, out float fMaxY)
		{
             
			fMaxX				= float.MinValue;
			fMaxY				= float.MinValue;

			IEnumerator en		= line.GetEnumerator();

			while (en.MoveNext()) {

				PointF pt		= (PointF) en.Current;
				float x			= pt.X;

				if (x > fMaxX) {
					fMaxX		= x;
				}

				float y			= pt.Y;

				if (y > fMaxY) {
					fMaxY		= y;
				}
			}
		}

		public bool Visible
		{
			get {
				return bVisible ;
			}
			set {
				bVisible = value;
			}
		}

		public Pen GraphPen
		{
			get {
				return pen;
			}
			set {
				pen = value;
			}
		}

		protected Pen				pen;
		protected SolidBrush		brush;
		protected bool				bVisible;
		protected int				max;

		protected Hashtable			labelMap		= new Hashtable();
		protected ArrayList			line			= new ArrayList();
	}

}
