/*
 * TalnoraUserData is a plain record of one user's profile fields: id, name, about text, phone,
 * images, locations, showroom address and status flags. Each value sits in a private field hidden
 * from the debugger and is exposed through a lower-case or snake_case property. The type has no
 * behaviour beyond storing what is assigned. Under Newtonsoft.Json's default settings, the public
 * property names, not the field names, are the JSON keys.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Obsalin
{
	public class TalnoraUserData
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string aboutText;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isAnonymous;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool hasPhone;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int userId;

		/// <summary>
		/// images is an array of TalnoraUserImages and is null until it is assigned, so callers
		/// must check for null before indexing or looping.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TalnoraUserImages[] userImages;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isBanned;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isBusiness;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isPhoneVisible;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string language;

		/// <summary>
		/// locations is typed as object, so it can take any JSON shape. Newtonsoft.Json fills an
		/// object-typed member with a JToken such as a JObject or JArray, and callers must inspect
		/// that at runtime.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private object userLocations;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string userName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool nameProvided;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string phoneNumber;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TalnoraShowroomAddress showroomAddress;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string verificationStatus;

		public string about
		{
			get
			{
				return this.aboutText;
			}
			set
			{
				this.aboutText = value;
			}
		}

		public bool anonymous
		{
			get
			{
				return this.isAnonymous;
			}
			set
			{
				this.isAnonymous = value;
			}
		}

		/// <summary>
		/// has_phone and phone are separate members, so has_phone can be true while phone is still
		/// null or empty.
		/// </summary>
		public bool has_phone
		{
			get
			{
				return this.hasPhone;
			}
			set
			{
				this.hasPhone = value;
			}
		}

		public int id
		{
			get
			{
				return this.userId;
			}
			set
			{
				this.userId = value;
			}
		}

		public TalnoraUserImages[] images
		{
			get
			{
				return this.userImages;
			}
			set
			{
				this.userImages = value;
			}
		}

		public bool is_banned
		{
			get
			{
				return this.isBanned;
			}
			set
			{
				this.isBanned = value;
			}
		}

		public bool is_business
		{
			get
			{
				return this.isBusiness;
			}
			set
			{
				this.isBusiness = value;
			}
		}

		public bool is_phone_visible
		{
			get
			{
				return this.isPhoneVisible;
			}
			set
			{
				this.isPhoneVisible = value;
			}
		}

		public string lang
		{
			get
			{
				return this.language;
			}
			set
			{
				this.language = value;
			}
		}

		public object locations
		{
			get
			{
				return this.userLocations;
			}
			set
			{
				this.userLocations = value;
			}
		}

		public string name
		{
			get
			{
				return this.userName;
			}
			set
			{
				this.userName = value;
			}
		}

		public bool name_provided
		{
			get
			{
				return this.nameProvided;
			}
			set
			{
				this.nameProvided = value;
			}
		}

		public string phone
		{
			get
			{
				return this.phoneNumber;
			}
			set
			{
				this.phoneNumber = value;
			}
		}

		/// <summary>
		/// showroom_address stays null unless a value is assigned, just like the other
		/// reference-typed members.
		/// </summary>
		public TalnoraShowroomAddress showroom_address
		{
			get
			{
				return this.showroomAddress;
			}
			set
			{
				this.showroomAddress = value;
			}
		}

		public string verification_status
		{
			get
			{
				return this.verificationStatus;
			}
			set
			{
				this.verificationStatus = value;
			}
		}

		/// <summary>
		/// The empty constructor leaves every member at its default: null for strings, arrays and
		/// objects, false for flags and 0 for id.
		/// </summary>
		public TalnoraUserData()
		{
		}
	}
}
