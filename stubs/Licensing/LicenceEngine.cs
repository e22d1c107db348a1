// A stand-in for the maker's native licence engine (Module1, CFeatures, CActivation), which is not
// in the tree. It ALWAYS refuses and never throws: no licence loads or validates, the trial is over
// (0 days), not beta, no features, max users 0. Nothing passed in is looked at.
using System;

namespace Licensing
{
	internal struct CFeatures
	{
	}

	internal struct CActivation
	{
	}

	internal unsafe class Module1
	{
		public static void bua(CFeatures* pFeatures, int nExpirationAndType) { }
		public static void btz(CFeatures* pFeatures, int nProduct) { }
		public static void bty(CFeatures* pFeatures, int nTier) { }
		public static void btx(CFeatures* pFeatures, uint nFeatures) { }
		public static void btw(CFeatures* pFeatures, uint nFeatures) { }
		public static void btv(CFeatures* pFeatures, uint nMachineId) { }
		public static bool btu(CFeatures* pFeatures) { return false; }
		public static void btt(CFeatures* pFeatures, char* szPurchaseKey, int n) { }
		public static bool bts(CFeatures* pFeatures, int n) { return true; }
		public static int btr(CFeatures* pFeatures) { return 0; }
		public static bool btq(CFeatures* pFeatures, uint nFeatures) { return false; }
		public static void btp(CFeatures* pFeatures, uint nMaxUsers) { }
		public static uint bto(CFeatures* pFeatures) { return 0; }
		public static uint btn(CFeatures* pFeatures) { return 0; }
		public static uint btm(CFeatures* pFeatures) { return 0; }
		public static void btf(CFeatures* pFeatures, char* szLicKey, char* szPurchaseKey, int n) { }
		public static int bte(CFeatures* pFeatures, uint nProduct, char* szVersion, int n, bool b)
		{
			return (int)Features.ReturnCodeEnum.LICENSE_ERROR;
		}
		public static int btc(CFeatures* pFeatures, uint nProduct) { return 0; }
		public static int btb(CFeatures* pFeatures) { return 0; }
		public static bool bta(CFeatures* pFeatures) { return false; }
		public static bool bsz(CFeatures* pFeatures) { return true; }
	}

	public partial class Features
	{
		private void CleanUp()
		{
		}
	}
}
