/*
 * Draws each data point as a bar 0.8 data units wide, centred on its x value and reaching from
 * zero up to its y value. Calibrate widens the x range by one on each side, so bars at either end
 * of the data still pass the range check.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Cylalio.Graphs {
	public class BarGraph : Graph
	{
		public BarGraph()
			: base() {
		}

		public override void Calibrate()
		{
			base.Calibrate();
			xBegin--;
			xEnd++;
		}

		protected override void DrawData(Graphics g, Rectangle rect)
		{
			DrawRectangles(g, rect);
		}

		/// <summary>
		/// Counts and returns the bars drawn. Hidden series and points outside either range are
		/// skipped. The colour index ret keeps counting across series, so bars of different series
		/// get different colours.
		/// </summary>
		protected int DrawRectangles(Graphics g, Rectangle rect)
		{
			int ret              = 0;
			ColorAdvisor ca       = new ColorAdvisor();
			int ret2             = 0;
			int idx              = 0;
		        	     
			IEnumerator en       = graphPoints.GetEnumerator();
			while (en.MoveNext()) {
				GraphPoints	gp         = (GraphPoints) en.Current;
				if ( !gp.Visible) {
					continue;
				}
				idx                   = 0;

				ArrayList l            = gp.GetPoints();
				IEnumerator en2        = l.GetEnumerator();
				while ( en2.MoveNext()) {
					PointF p         = (PointF) en2.Current;
					float x          = p.X;
					float y          = p.Y;

					if (x < xBegin || x > xEnd) {
						continue;
					}
					if (y < yBegin || y > yEnd) {
						continue;
					}
					float x1         = x-0.4f;
					float x2         = x+0.4f;
					float y1         = y;
					float y2         = 0;
					Transform(rect,ref x1, ref y1);
					Transform(rect,ref x2, ref y2);

					Color col = ca.GetColor(ret);
					SolidBrush brush	= new SolidBrush(col);
					ret++;

					g.FillRectangle(brush, x1, y1, Math.Abs(x2-x1), Math.Abs(y1-y2));
					g.DrawRectangle(pen,x1,y1,Math.Abs(x2-x1),Math.Abs(y1-y2));
					ret2++;
					idx++;
				}
			}
			return ret2;
		}
	}
}
