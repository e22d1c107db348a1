/*
 * Supplies chart series colors from a fixed palette of sixteen entries, filled in the constructor
 * and handed out by index.
 */
using System.Drawing;
using System.Collections;

namespace Cylalio.Graphs
{
	/// <summary>
	/// Summary description for ColorAdvisor.
	/// </summary>
	public class ColorAdvisor
	{
		ArrayList list = new ArrayList();

		public ColorAdvisor()
		{
			list.Add(Color.Red);
			list.Add(Color.Blue);
			list.Add(Color.Green);
			list.Add(Color.Yellow);
			list.Add(Color.Purple);
			list.Add(Color.Orange);
			list.Add(Color.Gray);
			list.Add(Color.Brown);
			list.Add(Color.LightPink);
			list.Add(Color.LightBlue);
			list.Add(Color.LightGreen);
			list.Add(Color.Gold);
			list.Add(Color.DarkRed);
			list.Add(Color.DarkBlue);
			list.Add(Color.DarkGreen);
			list.Add(Color.Honeydew);
		}

		public Color GetColor(int index)
		{
			// The index wraps around the palette, so 16 gives Red again and 17 gives Blue.
			int i = index % list.Count;
			Color c = (Color)list[i];
			return c;
		}
	}
}
