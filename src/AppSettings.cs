/*
 * AppSettings holds the program's adjustable settings as a set of plain get/set properties, each
 * backed by a private field. The constructor fills in every default, so a new instance is usable
 * before anything else is assigned. The three interval pairs each default to a minimum of 1 and a
 * maximum of 5. No setter checks its value, so a Min larger than its matching Max is stored
 * exactly as given.
 */
using System.Diagnostics;
using Newtonsoft.Json;

namespace Obsalin
{
	public class AppSettings
	{
		/// <summary>
		/// DebuggerBrowsable Never hides each backing field from debugger variable windows, so only
		/// the matching public property appears there.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string phoneFormat;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string filterPhoneInitial;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string username;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string password;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isSaveOnlyHasPhone;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int intervalListMin;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int intervalListMax;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int intervalNextPageMin;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int intervalNextPageMax;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int intervalDetailMin;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int intervalDetailMax;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string filterUrls;

		/// <summary>
		/// PhoneFormat's default is whatever Module1.SERT returns for the string and number passed
		/// in the constructor.
		/// </summary>
		public string PhoneFormat
		{
			get
			{
				return this.phoneFormat;
			}
			set
			{
				this.phoneFormat = value;
			}
		}

		public string FilterPhoneInitial
		{
			get
			{
				return this.filterPhoneInitial;
			}
			set
			{
				this.filterPhoneInitial = value;
			}
		}

		/// <summary>
		/// Username and Password start as empty strings rather than null, so code reading them
		/// before any assignment gets a non-null value.
		/// </summary>
		public string Username
		{
			get
			{
				return this.username;
			}
			set
			{
				this.username = value;
			}
		}

		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}

		/// <summary>
		/// IsSaveOnlyHasPhone defaults to false in the constructor.
		/// </summary>
		public bool IsSaveOnlyHasPhone
		{
			get
			{
				return this.isSaveOnlyHasPhone;
			}
			set
			{
				this.isSaveOnlyHasPhone = value;
			}
		}

		/// <summary>
		/// The interval settings come in Min/Max pairs: list, next page and detail. Any range check
		/// between a pair's two values has to happen where they are read, because the setters
		/// accept any int.
		/// </summary>
		public int IntervalListMin
		{
			get
			{
				return this.intervalListMin;
			}
			set
			{
				this.intervalListMin = value;
			}
		}

		public int IntervalListMax
		{
			get
			{
				return this.intervalListMax;
			}
			set
			{
				this.intervalListMax = value;
			}
		}

		public int IntervalNextPageMin
		{
			get
			{
				return this.intervalNextPageMin;
			}
			set
			{
				this.intervalNextPageMin = value;
			}
		}

		public int IntervalNextPageMax
		{
			get
			{
				return this.intervalNextPageMax;
			}
			set
			{
				this.intervalNextPageMax = value;
			}
		}

		public int IntervalDetailMin
		{
			get
			{
				return this.intervalDetailMin;
			}
			set
			{
				this.intervalDetailMin = value;
			}
		}

		public int IntervalDetailMax
		{
			get
			{
				return this.intervalDetailMax;
			}
			set
			{
				this.intervalDetailMax = value;
			}
		}

		public string FilterUrls
		{
			get
			{
				return this.filterUrls;
			}
			set
			{
				this.filterUrls = value;
			}
		}

		/// <summary>
		/// Every property gets its default here, in declaration order. Three string defaults come
		/// from Module1.SERT and the rest are literals.
		/// </summary>
		public AppSettings()
		{
			this.PhoneFormat = Module1.SERT("☤☞☙☐☖☇☘★☒♗♟♜♁♂♞", 1793074807);
			this.FilterPhoneInitial = Module1.SERT("⋊⋉⋋", 11936498);
			this.Username = "";
			this.Password = "";
			this.IsSaveOnlyHasPhone = false;
			// All three interval pairs share the same 1 to 5 default range.
			this.IntervalListMin = 1;
			this.IntervalListMax = 5;
			this.IntervalNextPageMin = 1;
			this.IntervalNextPageMax = 5;
			this.IntervalDetailMin = 1;
			this.IntervalDetailMax = 5;
			this.FilterUrls = Module1.SERT("", 2014408902);
		}
	}
}
