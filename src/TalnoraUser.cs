/*
 * TalnoraUser wraps one TalnoraUserData under a property named data, which stays null until it is
 * assigned.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Obsalin
{
	public class TalnoraUser
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TalnoraUserData userData;

		public TalnoraUserData data
		{
			get
			{
				return this.userData;
			}
			set
			{
				this.userData = value;
			}
		}

		public TalnoraUser()
		{
		}
	}
}
