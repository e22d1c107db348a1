/*
 * Draws the first data series as a pie, where each point's y value becomes a slice sized by its
 * share of the series total. Each point's label is placed just outside its slice. Draw clears the
 * area to white, sizes a square pie from the gaps, then draws the title and the slices, taking
 * colours from ColorAdvisor in slice order.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Cylalio.Graphs {
	public class PieChart : Graph
	{
		public PieChart()
		{
			// Leaves 40 extra pixels below the pie.
			bottomGap			+= 40;
		}

		/// <summary>
		/// The side is the smaller of the free height and width, truncated. For a 400 by 300 area
		/// with gaps of 20 left and right, 10 top and 50 bottom, the free space is 360 wide and 240
		/// high. That gives a 240 pixel square placed at leftGap and twice topGap.
		/// </summary>
		public Rectangle Calibrate(Rectangle rect)
		{
			base.Calibrate();
			Rectangle pieRect;
			pieRect				= new Rectangle();
			float				pieHeight = rect.Height - (topGap + bottomGap);
			float				pieWidth = rect.Width - (leftGap + rightGap);
			int					piePixel = 0;

			if (pieHeight > pieWidth) {
				piePixel = D2INT(pieWidth);
			}
			else {
				piePixel = D2INT(pieHeight);
			}

			pieRect.X			= leftGap;
			pieRect.Y			= 2 * topGap;
			pieRect.Width		= piePixel;
			pieRect.Height		= piePixel;

			return pieRect;
		}

		/// <summary>
		/// Angles are in degrees and turn clockwise from the positive x direction, because pixel
		/// rows grow downward. distance pushes the point beyond the pie edge.
		/// </summary>
		protected virtual void Transform(Rectangle pieRect, float angle, float distance, ref float x, ref float y)
		{
			float len			= 0.0f;

			if (pieRect.Width > pieRect.Height) {
				len				= pieRect.Height / 2 + distance;
			}
			else {
				len				= pieRect.Width / 2 + distance;
			}

			x					= pieRect.X + pieRect.Width / 2 + len * (float) Math.Cos(angle * Math.PI /180.0);
			y					= pieRect.Y + pieRect.Height / 2 + len * (float) Math.Sin(angle * Math.PI /180.0);
		}

		public override void Draw(Graphics g, Rectangle rect)
		{
			SolidBrush			whitBrush = new SolidBrush(Color.White);
			g.FillRectangle(whitBrush, rect);

			Rectangle			pieRect = Calibrate(rect);

			DrawTitle(g, rect);
			DrawData(g, pieRect);
		}

		protected float GetNormalizingTotal(GraphPoints gp)
		{
			float				sum = 0;
			ArrayList			data = gp.GetPoints();
			IEnumerator			en = data.GetEnumerator();

			while (en.MoveNext()) {
				PointF				p = (PointF) en.Current;
				sum					+= p.Y;
			}

			return sum;
		}

		protected override void DrawData(Graphics g, Rectangle rect)
		{
			DrawPie(g, rect);
		}

		protected void DrawPie(Graphics g, Rectangle rect)
		{
			int					idx;
			idx					= 0;

			ColorAdvisor		colorAdvisor = new ColorAdvisor();
			float				angle = 0.0f;
			GraphPoints			gp = GetFirstGraphPoints();
			float				normalizingTotal = this.GetNormalizingTotal(gp);

			ArrayList			data = gp.GetPoints();
			IEnumerator			en = data.GetEnumerator();

			while (en.MoveNext()) {
				Color				col = colorAdvisor.GetColor(idx);
				SolidBrush			brush = new SolidBrush(col);
				idx++;

				PointF				p = (PointF) en.Current;
				// Values 1 and 3 give sweeps of 90 and 270 degrees. The label sits at the slice's
				// middle angle, 30 pixels outside the edge by default.
				float				orgSweepAngle = 360 * p.Y / normalizingTotal;

				g.FillPie(brush, rect, angle, orgSweepAngle);

				float				percentX  = 0, percentY = 0;
				Transform(rect, angle + orgSweepAngle / 2.0f, distance, ref percentX, ref percentY);
				StringFormat		f = new StringFormat();
				f.Alignment			= StringAlignment.Center;
				f.LineAlignment		= StringAlignment.Center;

				string				label = gp.GetLabel(idx-1);
				g.DrawString(label, font, labelBrush, new PointF(percentX, percentY), f);

				angle				= angle + orgSweepAngle;
			}
		}

		protected float			distance = 30f;
	}
}
