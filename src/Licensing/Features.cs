/*
 * Wraps a native features record held by pointer, forwarding each getter and setter to a Module1
 * routine with that pointer as the first argument. Methods that take strings copy them into
 * unmanaged UTF-16 buffers, pass raw char pointers, and free those buffers once the native call
 * returns. Nested enums give named constants for products, tiers, feature masks and result codes,
 * and Dispose releases the object through CleanUp.
 */
using System;
using System.Runtime.InteropServices;
 
namespace Licensing
{
    public partial class Features : IDisposable
    {
        public enum ProductsEnum
        { 
            PRODUCT_VPERFORMER  =0xF,       
	        PRODUCT_VTEST  = 0xF000000,   
	        PRODUCT_VMANAGE  = 0xF0000
        
        };
        public enum TiersEnum
        {
            TIER_STANDARD  = 0xF,
            TIER_PROFESSIONAL  =0xF0000 ,
            /// <summary>
            /// At -1, a 32-bit int has every bit set, unlike the two other tier values.
            /// </summary>
            TIER_ENTERPRISE  = -1
            
        };
 
        public enum FeaturesEnum
        {
           QM_ALL =0xFFFF,
	       QM_WIN =0xFF00,
	       QM_WEB =0xFF      

        };

        /// <summary>
        /// Only LICENSE_OK is zero and every other code is negative: trial states run from -1 to
        /// -9, license failures from -11 to -13, and -10 is not used.
        /// </summary>
        public enum ReturnCodeEnum
        {
	        TRIAL_INFOMISSING = -1, 
	        TRIAL_ACTIVATED = -2, 
	        TRIAL_EXPIRED = -3, 
	        TRIAL_ACTIVE = -4, 
	        TRIAL_PREVIOUSLYACTIVATED = -5, 
	        TRIAL_INVALID_CLOCK = -6, 
	        TRIAL_NOT_CONNECTED = -7,
	        TRIAL_BETA_EXPIRED = -8,
	        TRIAL_ERROR = -9, 
	        LICENSE_OK = 0,
	        LICENSE_ERROR= -11,
	        LICENSE_TIME_EXPIRED= -12,
	        LICENSE_VERSION_EXPIRED = -13

        };

        /// <summary>
        /// Every method in this class passes this native pointer to Module1, and nothing here
        /// checks it for null.
        /// </summary>
        private unsafe CFeatures* m_pFeatures;

        public unsafe void SetExpirationAndType(int nExpirationAndType)
        {
            Module1.bua(m_pFeatures, nExpirationAndType);   
        }

        public unsafe void SetProduct(int nProduct)
        {
            Module1.btz(m_pFeatures, nProduct); 
        }

        public unsafe void SetTier(int nTier)
        {
            Module1.bty(m_pFeatures, nTier);    
        }

        public unsafe void SetAvailable(uint nFeatures)
        {
            Module1.btx(m_pFeatures, nFeatures);   
        }

       	public unsafe  void SetProductFeatures(uint nFeatures)
        {
            Module1.btw(m_pFeatures, nFeatures);
        }
        	
        public unsafe  void SetMachineId(uint nMachineId)
        {
            Module1.btv(m_pFeatures, nMachineId);
        }
        	
        public unsafe  bool Load()
        {
            return Module1.btu(m_pFeatures);   
        }
     	
        public unsafe  void Save(string purchaseKey)
        {	
            IntPtr ptrPurchaseKey;
            char *szStr;
            uint nVerification = (uint)0x03;
           	
            // StringToHGlobalUni copies the key into unmanaged memory as null-terminated UTF-16,
            // matching the char* the native call takes; a null key gives a zero pointer.
            ptrPurchaseKey = Marshal.StringToHGlobalUni(purchaseKey);
            szStr = (char *)ptrPurchaseKey.ToPointer();
           	
            // The buffer exists only for the length of this call, because it is freed straight
            // afterwards.
            Module1.btt(m_pFeatures, szStr, 0); 
             
            // Wrapping szStr again gives back the address StringToHGlobalUni returned, so
            // FreeHGlobal releases exactly that allocation.
            IntPtr ptr = new IntPtr((void*)szStr);
            Marshal.FreeHGlobal(ptr);
        }
        	
        public unsafe  bool HasTimeExpired()
        {
            return Module1.bts(m_pFeatures, 0); 
        }

        public unsafe  int GetExpirationDays()
        {

        return Module1.btr(m_pFeatures); 

        }

        public unsafe  bool GetAvailable(uint nFeatures)
        {
            return Module1.btq(m_pFeatures, nFeatures);
        }

        public unsafe  void SetMaxUsers(uint nMaxUsers)
        {
            Module1.btp(m_pFeatures, nMaxUsers);
        }

        public unsafe  uint GetMaxUsers()
        {
            return Module1.bto(m_pFeatures);
        }
        	
        public unsafe  uint GetProductFeatures()
        {
            return Module1.btn(m_pFeatures);
        }
        	
        public unsafe  uint ExtractMachineId()
        {
            return Module1.btm(m_pFeatures);
        }
        	
        public unsafe  void WriteLicense(string licKey, string purchaseKey)
        {
            IntPtr ptrPurchaseKey;
            char *szStr;
            
            IntPtr ptrlicKey;
            char *szlicKeyStr;

            uint nVerification = (uint)0x03;
            // Each string gets its own unmanaged copy, and both copies must be freed separately.
            ptrPurchaseKey = Marshal.StringToHGlobalUni(purchaseKey);
            szStr = (char*)ptrPurchaseKey.ToPointer();
              


           	
            ptrlicKey = Marshal.StringToHGlobalUni(licKey);
            szlicKeyStr = (char*)ptrlicKey.ToPointer();

            // Both buffers stay allocated until this call returns and are then freed one by one,
            // so neither pointer may be used after this point.
            Module1.btf(m_pFeatures, szlicKeyStr, szStr, 0);

            IntPtr ptr = new IntPtr((void*)szStr);
            Marshal.FreeHGlobal(ptr);

            IntPtr ptr2 = new IntPtr((void*)szlicKeyStr);
            Marshal.FreeHGlobal(ptr2);
        }
        
        public unsafe int ValidateLicense(uint nProduct, string version)
        {
            IntPtr ptrVersion;
            char *szVersionStr;
            uint nVerification = (uint)0x03;
           	
            ptrVersion = Marshal.StringToHGlobalUni(version);
            szVersionStr = (char *)ptrVersion.ToPointer();
           	
            // The result is saved before the version buffer is freed so that it can still be
            // returned afterwards.
            int rscode = Module1.bte(m_pFeatures, nProduct, szVersionStr, 0, true);
          	IntPtr ptr = new IntPtr((void*)szVersionStr);
            Marshal.FreeHGlobal(ptr);
            
            return rscode;
        }

        public unsafe  int GetTrialDaysLeft(uint nProduct)
        {
            return Module1.btc(m_pFeatures, nProduct);
        }

        public unsafe  int GetTrialPeriod()
        {
            return Module1.btb(m_pFeatures);
        }

        public unsafe  bool IsBeta()
        {
            return Module1.bta(m_pFeatures);
        }

        public unsafe  bool HasBetaExpired()
        {
            return Module1.bsz(m_pFeatures);
        }

        protected virtual void Dispose(bool disposing)
        {
	        // Only the disposing path calls CleanUp; a call with false does nothing.
	        if(disposing)
		        CleanUp();
        }

        public void Dispose()
        {
        
	        Dispose(true);
	        // Dispose(true) has already run CleanUp, so the runtime is told not to finalize this
	        // object.
	        GC.SuppressFinalize(this);
        }

    }
}
