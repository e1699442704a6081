namespace ZALVINIA.Hub.Model
{
	public class Credential
	{
		public Credential(string username, string password)
		{
			this.Username = username;
			this.Password = password;
		}

		public Credential(string username, string password, string securityToken)
			: this(username, password)
		{
			this.SecurityToken = securityToken;
		}

		public string Username { get; private set; }

		public string Password { get; private set; }

		public string SecurityToken { get; private set; }

		/// <summary>
		/// Only Username and Password are compared. Two credentials that differ only in
		/// SecurityToken are equal, which keeps this consistent with GetHashCode.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}
			Credential test = (Credential)obj;
					return Username == test.Username && Password == test.Password;
		}

		public override int GetHashCode()
		{
			return Username.GetHashCode() ^ Password.GetHashCode();
		}
	}
}
