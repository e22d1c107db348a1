/*
 * Draws each visible series in the inherited point collections as dots joined by straight
 * segments. Only points inside the x and y bounds are drawn, and Transform maps each one into the
 * drawing rectangle.
 */
namespace Cylalio.Graphs
{
    using System.Drawing;
    using System.Collections;

    public class LineGraph : Graph
	{
		private int dotThickness;
		
		public LineGraph()
		{
			this.dotThickness = 1;
		}
        
		protected override void DrawData(Graphics g, Rectangle rect)
		{
			DrawLines(g, rect);
		}
        		
		/// <summary>
		/// Returns how many points were drawn across all series; for example, visible series with 3
		/// and 4 in-range points give 7.
		/// </summary>
		protected int DrawLines(Graphics g, Rectangle rect)
		{
			float xold = 0;
			float yold = 0;

			int totalPoints = 0;
			int plotPoints;

			//draw line graph values	
			IEnumerator valueEnum = graphPoints.GetEnumerator();
			while(valueEnum.MoveNext())
			{
				GraphPoints gp = (GraphPoints)valueEnum.Current;
				if(gp.Visible == false)
					continue;

				// Resetting this for each series means a series' first point is never joined to
				// the previous series' last point.
				plotPoints = 0;
				ArrayList al = gp.GetPoints();
				IEnumerator en = al.GetEnumerator();

				while(en.MoveNext())
				{
					PointF p = (PointF)en.Current;

					float x = p.X;
					float y = p.Y;

					if (x < xBegin || x > xEnd)
						continue;
					if (y < yBegin || y > yEnd)
						continue;

					Transform(rect, ref x, ref y);

					Pen drawPen = gp.GraphPen;

					//draw points
					int dt = dotThickness;
					g.DrawEllipse(drawPen, x-dt, y-dt, 2*dt, 2*dt);
					
					// A skipped out-of-range point does not reset plotPoints, so the next kept
					// point joins to the last drawn one.
					if (plotPoints != 0)
						g.DrawLine(drawPen, xold, yold, x, y);

					xold = x;
					yold = y;

					totalPoints++;
					plotPoints++;
				}
			}
            
			//return the total points drawn
			return totalPoints;
		}
	}
}
