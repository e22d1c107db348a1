// A stand-in for the maker's feedback survey service, which is not in the tree: no survey is ever
// due, so Intro goes on to its next page.
using System;

namespace qm
{
	public class FeedbackSurvey
	{
		public static bool IsFeedbackDue()
		{
			return false;
		}
	}
}
