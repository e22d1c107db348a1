/*
 * Holds the shared state and geometry of a chart: the data series list, the data range on both
 * axes, pixel gaps, pens, brushes and fonts. It also holds the routines that turn data values into
 * pixel positions. A derived chart fills the series through AddGraphPoints or DataCache, sets the
 * ranges through Xmin, XMax, YMin and YMax, and then draws. CalibrateAxis must run before DrawAxis
 * so that each grid step is at least one. Transform maps a data value to a pixel inside the area
 * the gaps leave. X limits are stored as whole numbers, while Y limits stay floating point but are
 * truncated where grid steps are computed.
 */
using System.Collections;
using System.Drawing;
using qm.WebPages;

namespace Cylalio.Graphs {
	public abstract partial class Graph
	{
		/// <summary>
		/// Pens, brushes and fonts are built here rather than at their declarations; only baseFont
		/// comes from its field initializer. Range labels are drawn in red, while grid lines and
		/// grid labels are light gray.
		/// </summary>
		public Graph()
		{
			debugFont		= new Font("Arial", 6);
			titleFont		= new Font("Arial", 10);
			pen				= new Pen(Color.LightGray, 2);
			redPen			= new Pen(Color.Red, 2);
			blackPen		= new Pen(Color.Black);
			axisPen			= new Pen(Color.LightGray, 1);

			labelBrush		= new SolidBrush(Color.Red);
			debugBrush		= new SolidBrush(Color.LightGray);
			titleBrush		= new SolidBrush(Color.LightGray);
		}

		public ArrayList GetGraphPoints()
		{
			return graphPoints;
		}

		public virtual void Calibrate()
		{
		}

		/// <summary>
		/// The region comes from the treatment fields, not from the gaps that Transform uses.
		/// treatmentWidth and treatmentHeight start at zero, so the rectangle is empty until a
		/// derived class sets them.
		/// </summary>
		public System.Drawing.Rectangle GetPlottingRegion()
		{
			Rectangle r			= new Rectangle();

			r.X					= treatmentLeftGap;
			r.Y					= treatmentTopGap;
			r.Width				= treatmentWidth;
			r.Height			= treatmentHeight;

			return r;
		}

		protected virtual void DrawData(Graphics g, Rectangle rect)
		{
		}

		// methods

		protected void CalibrateAxis()
		{
			// The grid step is a tenth of the range in integer division, raised to one when that
			// gives zero: 0 to 25 gives 2, and 0 to 7 gives 1. Y limits are truncated before the
			// subtraction, so 0.5 to 19.9 gives (19-0)/10 = 1.
			xCalibrationMarker		= (xEnd-xBegin)/10;

			if (xCalibrationMarker == 0) {
				xCalibrationMarker	= 1;
			}

			yCalibrationMarker		= ((int)yEnd-(int)yBegin)/10;

			if (yCalibrationMarker == 0) {
				yCalibrationMarker	= 1;
			}
		}

		/// <summary>
		/// Draws the left and top border lines, then the end ticks labelled with the range limits,
		/// then one light gray grid line and label per calibration step on each axis.
		/// </summary>
		protected void DrawAxis(Graphics g, Rectangle rect)
		{
			g.DrawLine(pen, leftGap,			topGap,		leftGap,		rect.Height-bottomGap);
			g.DrawLine(pen, leftGap,			topGap,		rect.Width-30,	topGap);
			StringFormat			rightTextFormat	= new StringFormat();
			rightTextFormat.Alignment   = StringAlignment.Far;
			StringFormat			centerTextFormat	= new StringFormat();
			centerTextFormat.Alignment  = StringAlignment.Center;

			// x axis

			g.DrawLine(pen, leftGap,				rect.Height - bottomGap, leftGap,		rect.Height-bottomGap+5);
			g.DrawLine(pen, rect.Width-rightGap,	rect.Height - bottomGap, rect.Width-rightGap,	rect.Height-bottomGap+5);

			g.DrawString(xBegin.ToString(VrPage.GetString("Current_Culture")),	font, labelBrush, leftGap,				rect.Height-bottomGap+5, rightTextFormat);
			g.DrawString(xEnd.ToString(VrPage.GetString("Current_Culture")),		font, labelBrush, rect.Width-rightGap,rect.Height-bottomGap+5, rightTextFormat);

			// y axis

			g.DrawLine(pen, leftGap-5,rect.Height-bottomGap,	leftGap,				rect.Height-bottomGap);
			g.DrawLine(pen, leftGap-5,topGap,					leftGap,				topGap);
			g.DrawString(yBegin.ToString(),						font, labelBrush, leftGap-10, rect.Height-bottomGap, rightTextFormat);
			g.DrawString(yEnd.ToString(),						font, labelBrush, leftGap-10, topGap,				rightTextFormat);

			// Grid positions run from the first step above xBegin up to and including xEnd. With a
			// step of zero the loop would never advance, which is why CalibrateAxis clamps each
			// step to at least one.
			for (int i = xBegin+xCalibrationMarker; i <= xEnd; i+=xCalibrationMarker) {
				g.DrawLine(axisPen,Transform(rect,i,0).X,Transform(rect,i,0).Y,Transform(rect,i,0).X,topGap);
				g.DrawString(i.ToString(VrPage.GetString("Current_Culture")),			
					titleFont, 
					titleBrush, 
					Transform(rect, i, 0).X, rect.Height-bottomGap, 
					centerTextFormat);
			}

			for (int i = (int)yBegin + yCalibrationMarker; i <= yEnd; i += yCalibrationMarker) {
				g.DrawLine(axisPen,leftGap,Transform(rect,0,i).Y,rect.Width-rightGap,Transform(rect,0,i).Y);
				g.DrawString(i.ToString(VrPage.GetString("Current_Culture")),			
					titleFont, 
					titleBrush, 
					leftGap - 10, 
					Transform(rect,0,i).Y, 
					rightTextFormat);
			}
		}

		/// <summary>
		/// Converts a point in place, first to a fraction of the axis range and then to pixels. For
		/// a range starting at or above zero the fraction is 0 at the lower limit and 1 at the
		/// upper. Ranges that start below zero take separate branches that divide by the negative
		/// span or by what lies above it.
		/// </summary>
		protected void Transform(Rectangle rect, ref float x, ref float y)
		{
			// original coordinates to scaled coordinates
			if (xBegin < 0) {
				if (xEnd < 0) {
					x						= (x - xBegin) / (0 - xBegin);
				}
				else {
					int		negativeRange	= 0 - xBegin;
					if (negativeRange > xEnd) {
						x					= (x - xBegin) / (-xBegin);
					}
					else {
						if (x == 0) {
							x				= 0;
						}
						else if (x < 0) {
							x				= -(-x + negativeRange) / negativeRange;
						}
						else {
							if (xEnd == negativeRange) {
								x			= 0;
							}
							else {
								x			= x / (xEnd - negativeRange);
							}
						}
					}
				}
			}
			else {
				// With xBegin 2 and xEnd 12, x = 7 becomes (7-2)/(12-2) = 0.5. A range starting at
				// zero divides by xEnd alone.
				if (xBegin == 0) {
					x				= x / xEnd;
				}
				else {
					x				= (x - xBegin) / (xEnd - xBegin);
				}
			}

			if (yBegin < 0) {
				if (yEnd < 0) {
					y						= (y - yBegin) / (0 - yBegin);
				}
				else {
					int		negativeRange	= 0 - (int)yBegin;
					if (negativeRange > yEnd) {
						y					= (y - yBegin) / (-yBegin);
					}
					else {
						if (y == 0) {
							y = 0;
						}
						else if (y < 0) {
							y				= -(-y + negativeRange) / negativeRange;
						}
						else {
							if (yEnd == negativeRange) {
								y			= 0;
							}
							else {
								y			= y / (yEnd - negativeRange);
							}
						}
					}
				}
			}
			else {
				if (yBegin == 0) {
					y				= y / yEnd;
					
				}
				else {
					y				= (y - yBegin) / ((int)yEnd - (int)yBegin);
				}
			}

			// calibrate to actual graph plotting range in the pixel.

			int xGraphLen			= rect.Width - (leftGap + rightGap);
			int yGraphLen			= rect.Height - (bottomGap + topGap);

			// Take a rect width of 500, leftGap and rightGap of 50 and the default fixedLeftGap of
			// 25: a fraction of 0.5 gives 0.5*400 + 50 + 25 = 275. The fixed gap shifts points
			// right without changing the scale.
			x						= x * xGraphLen + leftGap + fixedLeftGap;
			// Pixel rows grow downward, so y is measured up from the last row. A fraction of 0
			// lands bottomGap+fixedBottomGap above that row, and larger fractions move up.
			y						= rect.Height - 1 - (y * yGraphLen + bottomGap + fixedBottomGap);
		}

		public GraphPoints AddGraphPoints(Color color)
		{
			GraphPoints graph		= new GraphPoints(color);
			graphPoints.Add(graph);

			return graph;
		}

		/// <summary>
		/// Setting this replaces the list that GetGraphPoints returns and AddGraphPoints appends
		/// to. The same list object is handed out, so callers edit the live series.
		/// </summary>
		public ArrayList DataCache
		{
			get {
				return graphPoints;
			}
			set {
				graphPoints			= value;
			}
		}

		public int BottomGap
		{
			get {
				return bottomGap ;
			}
			set {
				bottomGap = value;
			}
		}

		public int LeftGap 
		{
			get {
				return leftGap;
			}
			set {
				leftGap = value;
			}
		}

		public int RightGap
		{
			get {
				return rightGap;
			}
			set {
				rightGap = value;
			}
		}

		public int TopGap
		{
			get {
				return topGap;
			}
			set {
				topGap = value;
			}
		}

		public int FixedLeftGap
		{
			get {
				return fixedLeftGap;
			}
			set {
				fixedLeftGap = value;
			}
		}

		public int FixedBottomGap
		{
			get {
				return fixedBottomGap;
			}
			set {
				fixedBottomGap = value;
			}
		}

		public string Title
		{
			get {
				return title;
			}
			set {
				title = value;
			}
		}

		public float Xmin
		{
			get {
				return xBegin;
			}
			set {
				// The cast truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2; the getter
				// then returns that whole number.
				xBegin = (int)value;
			}
		}

		public float XMax
		{
			get {
				return xEnd;
			}
			set {
				xEnd = (int)value;
			}
		}

		public float YMin
		{
			get {
				return yBegin;
			}
			set {
				yBegin = value;
			}
		}

		public float YMax
		{
			get {
				return yEnd;
			}
			set {
				yEnd = value;
			}
		}

		public Color BackgroundColor
		{
			get {
				return backgroundColor;
			}
			set {
				backgroundColor = value;
			}
		}

		// members

		protected void DrawTitle(System.Drawing.Graphics g, System.Drawing.Rectangle r)
		{
			g.DrawString(title, titleFont, new SolidBrush(titleColor), new PointF(r.X + 10, r.Y + 10));
		}

		// Converting float to integer number.
		// Because number round popularly takes approximately incorrect number,
		// truncating the decimal part is appropriate.

		protected int D2INT(float f)
		{
			return (int)f;
		}

		// members

		protected Font				baseFont			= new Font("Arial", 8);
		protected Font				titleFont;
		protected Font				debugFont;
		protected SolidBrush		labelBrush;
		protected SolidBrush		debugBrush;
		protected SolidBrush		titleBrush;
		protected Pen				redPen;
		protected Pen				axisPen;
		protected Pen				blackPen;

		protected Pen				pen;
		protected ArrayList			graphPoints			= new ArrayList();
		protected int				adjustedTopGap;
		protected int				adjustedBottomGap;
		protected Color				titleColor;

		// public members

		protected int				fixedLeftGap		= 25;
		/// <summary>
		/// Extra pixel offsets that Transform adds on top of leftGap and bottomGap.
		/// </summary>
		protected int				fixedBottomGap		= 30;

		// treatment members

		protected int				treatmentHeight;
		protected int				treatmentWidth;
		protected int				treatmentTopGap		= 30;
		protected int				treatmentBottomGap	= 15;
		protected int				treatmentLeftGap	= 15;
		protected int				treatmentRightGap	= 30;

		protected int				xCalibrationMarker;
		protected int				yCalibrationMarker;
	}
}
