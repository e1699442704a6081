/*
 * Holds login credentials, which are fixed at construction because every setter is private.
 */
namespace ZALVINIA.Hub.Model
{
	public class Credential
	{
		public Credential(string username, string password)
		{
			Username = username;
			Password = password;
		}

		public Credential(string username, string password, string securityToken)
			: this(username, password)
		{
			SecurityToken = securityToken;
		}

		public string Username
		{
			get;
			private set;
		}

		public string Password
		{
			get;
			private set;
		}

		public string SecurityToken
		{
			get;
			private set;
		}

		/// <summary>
		/// Two credentials are equal when their runtime type, username and password all match.
		/// SecurityToken plays no part here or in GetHashCode, so credentials that differ only by
		/// token compare and hash alike.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType())
				return false;

			Credential p = (Credential)obj;
			return (Username == p.Username) && (Password == p.Password);
		}

		public override int GetHashCode()
		{
			return Username.GetHashCode() ^ Password.GetHashCode();
		}
	}
}
