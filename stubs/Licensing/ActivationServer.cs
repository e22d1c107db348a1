// A stand-in for the maker's activation server calls of Licensing.Activation, which are not in the
// tree. It ALWAYS refuses and never throws: no purchase key activates (2, invalid key), no trial
// extends (1, approval not found), no trial registers (1) and no offline trial key is accepted.
using System;

namespace Licensing
{
	public partial class Activation
	{
		public int Activate(int nProduct, string purchaseKey)
		{
			return 2;
		}

		public int TrialExtend(int nProduct, string extensionKey)
		{
			return 1;
		}

		public int TrialRegister(int nProduct, string evaluationKey, string firstName, string lastName,
			string company, string email, string phone)
		{
			return 1;
		}

		public bool TrialOfflineRegister(int nProduct, string evaluationKey, string email)
		{
			return false;
		}

		private void CleanUp()
		{
		}
	}
}
