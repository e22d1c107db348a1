/*
 * Releases an activation object on demand: Dispose runs CleanUp through Dispose(true), then tells
 * the garbage collector to skip finalization.
 */
using System;
 
namespace Licensing
{
    public partial class Activation : IDisposable
    {
        private unsafe CActivation* m_pActivation;
        protected virtual void Dispose(bool disposing)
        {
	        if(disposing)
		        CleanUp();
        }

        public void Dispose()
        {
        
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }


    }
}
