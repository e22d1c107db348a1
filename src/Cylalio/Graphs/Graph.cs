/*
 * Abstract base for drawing a two-axis chart onto a GDI+ surface inside a given rectangle. Draw
 * fills the rectangle white and lets Calibrate reset the axis ranges. It then draws the axes,
 * ticks, axis values, axis labels and title, and finally calls the subclass's DrawData. Every
 * placement goes through Transform, which maps graph units to pixels using the shared range fields
 * and the four margin gaps, so those fields must be set before drawing. Point sets are collected
 * in graphPoints, and discrete mode reads its ranges and x labels from the first set only.
 */
using System;
using System.Drawing;
using System.Collections;

namespace Cylalio.Graphs
{
	/// <summary>
	/// Summary description for Graph.	
	/// </summary>
	public abstract class Graph
	{
		/// <summary>
		/// Holds GraphPoints objects in insertion order; the first one drives discrete calibration
		/// and labels, and the count picks the next color in GetGraphPoints.
		/// </summary>
		protected ArrayList graphPoints = new ArrayList();
		protected string title;
		protected string xAxisLabel;
		protected string yAxisLabel;
		protected float xBegin;
		protected float yBegin;
		protected float xEnd;
		protected float yEnd;
		protected float xValueGap;
		protected float yValueGap;
		protected float xTickGap;
		protected float yTickGap;
		protected int xTickSize;
		protected int yTickSize;
		protected int leftGap;
		protected int topGap;
		protected int rightGap;
		protected int bottomGap;
		protected bool bGrid;
		protected bool bAutoXAxes;
		protected bool bAutoYAxes;
		protected bool bNormalize;
		protected bool bDrawAxesValues;
		protected int boundaryThickness;
		protected Pen pen;
		protected Font font;
		protected Font titleFont;
		protected SolidBrush brush;
		protected SolidBrush labelBrush;
		protected Mode dataMode = Mode.CONTINUOUS;
		
		public enum Mode 
		{
			CONTINUOUS = 1,
			DISCRETE = 2
		};
        
		protected abstract void DrawData(Graphics g, Rectangle rect);

		public Graph()
		{
			title = "Title";
			xAxisLabel = "X";
			yAxisLabel = "Y";
			xBegin = 0.0F;
			yBegin = 0.0F; 
			xEnd = 100.0F;
			yEnd = 100.0F;
			xValueGap = 20.0F;
			yValueGap = 10.0F;
			xTickGap = 10.0F;
			yTickGap = 10.0F;
			xTickSize = 5;
			yTickSize = 5;
			leftGap = 75;
			topGap = 50;
			rightGap = 50;
			bottomGap = 60;
			bGrid = true;
			bAutoYAxes = false;
			bAutoXAxes = true;
			bNormalize = false;
			bDrawAxesValues = true;
			boundaryThickness = 1;
			pen = new Pen(Color.Black, 1.0F);
			font = new Font("Verdana", 8.0F, FontStyle.Regular);
			titleFont = new Font("Verdana", 10.0F, FontStyle.Regular);
			brush = new SolidBrush(Color.Black);
			labelBrush = new SolidBrush(Color.Black);
	
		}

		/// <summary>
		/// Only discrete mode changes anything here; continuous mode keeps whatever ranges are
		/// already set, initially the constructor's 0 to 100 on both axes.
		/// </summary>
		public virtual void Calibrate()
		{
			if (dataMode == Mode.DISCRETE)
			{
				float maxX;
				float maxY;
				GraphPoints gr = this.GetFirstGraphPoints();
				gr.GetMax(out maxX, out maxY);
					xBegin = 0;
					xEnd = maxX;
					if (xEnd == xBegin) xEnd ++;
					xTickGap = 1;
					xValueGap = 1;

					yBegin = 0;
					// Rounds the y range up to a multiple of 10 and splits it into ten steps: a
					// max y of 37 gives yEnd 40 with value and tick gaps of 4.
					yEnd = Convert.ToSingle(10 * Math.Ceiling(maxY / 10));
					// Equal ends are bumped by one so Transform never divides by a zero range; a
					// max y of 0 gives yEnd 1 and gaps of 0.1.
					if (yEnd == yBegin) yEnd ++;
					yValueGap = yEnd/10;
					yTickGap = yValueGap;
			}
		}

		public virtual void Draw(Graphics g, Rectangle rect)
		{
			SolidBrush background = new SolidBrush(Color.White);
			g.FillRectangle(background, rect);
			// Calibrate runs before any drawing because every later step reads the ranges it sets.
			Calibrate();
			DrawAxes(g, rect);
			DrawAxesTicks(g, rect);
			DrawAxesValues(g, rect);
			DrawLabels(g, rect);
			DrawTitle(g, rect);
			// Data is drawn last so it lies over the axes, ticks and labels.
			DrawData(g, rect);

		}

		public virtual void AddGraphPoints(GraphPoints gp)
		{
			graphPoints.Add(gp);
		}

		protected virtual void DrawAxes(Graphics g, Rectangle rect)
		{
			// The first pair maps to the top-left corner of the plot area (xBegin, yEnd) and the
			// second to the bottom-right (xEnd, yBegin), so the two lines form the left and bottom
			// axes.
			float xorigin = xBegin, xTemp = xEnd;
			float yorigin = yEnd, yTemp = yBegin;

			Transform(rect, ref xorigin, ref yorigin);
			Transform(rect, ref xTemp, ref yTemp);

			//Draw the axes
			g.DrawLine(pen, xorigin, yorigin, xorigin, yTemp);
			g.DrawLine(pen, xorigin, yTemp, xTemp, yTemp);
		}

		protected virtual void DrawAxesTicks(Graphics g, Rectangle rect)
		{
			// Ticks start one gap past the origin, so none is drawn at the corner; each loop stops
			// once the accumulated value passes the end.
			float x = xBegin, y = yBegin + yTickGap, xTemp, yTemp;
		
			while (y <= yEnd)
			{
				yTemp = y;
				xTemp = x;
				Transform(rect, ref xTemp, ref yTemp);
				// y-axis ticks extend left of the axis by yTickSize pixels, while the x-axis ticks
				// below extend downward by xTickSize.
				g.DrawLine(pen, xTemp, yTemp, xTemp - yTickSize, yTemp);
				y = y + yTickGap;
			}
			
			x = xBegin + xTickGap;
			y = yBegin;
			while (x <= xEnd)
			{
				yTemp = y;
				xTemp = x;
				Transform(rect, ref xTemp, ref yTemp);
				g.DrawLine(pen, xTemp, yTemp, xTemp, yTemp + xTickSize);
				x = x + xTickGap;
			}
		}


		protected virtual void DrawAxesValues( Graphics g, Rectangle rect)
		{
			if (!bDrawAxesValues) return;

			float x, y, xTemp, yTemp;
			SizeF size;
			StringFormat sf =  new StringFormat();
 
			x = xBegin;
			// y values skip the origin while x values below start at xBegin, so the shared corner
			// gets only the x label.
			y = yBegin + yValueGap;
			while (y <= yEnd)
			{
				yTemp = y;
				xTemp = x;
				Transform(rect, ref xTemp, ref yTemp);
				// D2INT rounds to the nearest whole number, so a fractional gap such as 0.1 shows
				// repeated labels of 0 and 1.
				string label = Convert.ToString(D2INT(y));
				sf.Alignment = StringAlignment.Far;
				sf.LineAlignment = StringAlignment.Far;
				size = g.MeasureString(label, font);
				// Right- and bottom-aligned at a point two pixels left of the tick and half a text
				// height below it, which centres the text vertically on the tick.
				g.DrawString(label, font, brush, new PointF(xTemp - (yTickSize + 2), yTemp + size.Height/2), sf);
				y = y + yValueGap;
			}
			
			y = yBegin;
			x = xBegin;
			while (x <= xEnd)
			{
				yTemp = y;
				xTemp = x;
				Transform(rect, ref xTemp, ref yTemp);
				string label = "";				
				if (dataMode == Mode.CONTINUOUS)
				{
					label = Convert.ToString(D2INT(x));
				}
				else
				{
					// In discrete mode each x position is looked up as a label in the first point
					// set.
					label = this.GetLabel(D2INT(x));
				}
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment =  StringAlignment.Near;
				g.DrawString(label, font, brush, new PointF(xTemp, yTemp + yTickSize + 2), sf);
				x = x + xValueGap;
			}
		}

		protected virtual void DrawLabels(Graphics g, Rectangle rect)
		{
			//---------------------------------
			// label the x-axis and y-axis
			//---------------------------------
			StringFormat sf = new StringFormat();
			// Integer division: with leftGap 75 the y label centre sits 18 pixels from the left,
			// at half the rectangle height.
			float x = leftGap/4;
			float y = rect.Height/2;
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			
			// Translating then rotating draws the text upright along the axis around that point;
			// the extra 90-degree turn completes a full circle and the inverse translation
			// restores the prior transform.
			g.TranslateTransform(x, y);
			g.RotateTransform(270);
			g.DrawString(yAxisLabel, font, labelBrush, new PointF(0,0), sf);
			g.RotateTransform(90);
			g.TranslateTransform(-x, -y);

			x = rect.Width/2;
			// Centres the x label in the bottom margin, at height minus 30 with the default
			// bottomGap of 60.
			y = rect.Height - bottomGap/2;
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			g.DrawString(xAxisLabel, font, labelBrush, new PointF(x,y), sf);
		}
		
		protected virtual void DrawTitle(Graphics g, Rectangle rect)
		{
			//---------------------------------
			// label the graph
			//---------------------------------
			StringFormat sf = new StringFormat();
			float x = rect.Width/2;
			// With the default topGap of 50 this is 150/4 = 37 pixels down, inside the top margin.
			float y = 3*topGap/4;
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			g.DrawString(title, titleFont, labelBrush, new PointF(x,y), sf);
		}

		//---------------------------------------------------------
		//	Transform from graph coordinates to pixel coordinates
		//---------------------------------------------------------
		protected virtual void Transform(Rectangle rect, ref float x, ref float y)
		{
			// x maps linearly so that xBegin lands on leftGap and xEnd on width minus rightGap;
			// with width 625 and range 0 to 100, m is 5 and c is 75, so x = 20 becomes 175.
			float m = (rect.Width - (leftGap + rightGap))/(float)(xEnd - xBegin); 
			float c = leftGap - m * xBegin;
			float xTemp = m * x + c;
			x = xTemp;
			
			// The y slope is negative because screen y grows downward, so yEnd maps to topGap and
			// yBegin to height minus bottomGap; with height 610 and range 0 to 100, m is -5 and c
			// is 550, so y = 100 becomes 50.
			m = (rect.Height - (topGap + bottomGap))/(float)(yBegin - yEnd);
			c = topGap - m * yEnd;
			float yTemp = m*y + c;
			y = yTemp;
		}

		//---------------------------
		// Convert float to integer
		//---------------------------
		protected int D2INT(float x)
		{
            // Convert.ToInt32 rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
            return Convert.ToInt32(x);
		}

		public string GetLabel(int x)
		{
			return this.GetFirstGraphPoints().GetLabel(x);
		}

		//--------------------------------
		// Get the first graph points
		//--------------------------------
		public GraphPoints GetFirstGraphPoints()
		{
			// Needs at least one point set: on an empty list MoveNext returns false and reading
			// Current throws InvalidOperationException.
			IEnumerator e = graphPoints.GetEnumerator();
			e.MoveNext();		
			return (GraphPoints)e.Current;
		}

		public GraphPoints GetGraphPoints()
		{
			// The current count picks the color, so with two sets present the new one gets Green;
			// the set is not stored here, so it must be passed to AddGraphPoints before the next
			// call advances the color.
			int i = graphPoints.Count;
			ColorAdvisor ca = new ColorAdvisor();
			Color color = ca.GetColor(i);
			GraphPoints gp = new GraphPoints(color);				
			return gp;
		}

		public Mode DataMode
		{
			get
			{
				return dataMode;
			}
			set
			{
				dataMode = value;
			}
		}

		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}

		public string XAxisLabel
		{
			get
			{
				return xAxisLabel;
			}
			set
			{
				xAxisLabel = value;
			}
		}

		public string YAxisLabel
		{
			get
			{
				return yAxisLabel;
			}
			set
			{
				yAxisLabel = value;
			}
		}
	}
}
