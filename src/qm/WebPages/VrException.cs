/*
 * An exception that also keeps its message in a field read back through GetMessage.
 */
using System;

namespace qm.WebPages
{
	public class VrException : Exception
	{
		public VrException(string sMessage) : base(sMessage)
		{
			m_sMessage		= sMessage;
		}

		public string GetMessage()
		{
			return m_sMessage;
		}

		private string m_sMessage = "";
	}
}
