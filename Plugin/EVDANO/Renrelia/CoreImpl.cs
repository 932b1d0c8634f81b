/*
 * Keeps one shared session object holding the member number, ticket, login type, logged-in flag
 * and state; the Login and Logout overloads take a callback handle.
 */
using UnityEngine;

namespace EVDANO.Renrelia{
	public class CoreImpl {
	
		public string testUserKey;
		
		private static CoreImpl _instance;
		
		/// <summary>
		/// Created on first read; every later read returns that same object.
		/// </summary>
		public static CoreImpl Instance {
			get {
				if (_instance == null) {
					_instance = new CoreImpl ();
				}
				
				return _instance;
			}
		}

		public long	MemberNo {
			set;
			get;
		}

		public string Ticket {
			set;
			get;
		}

		public RENRELIACore.RENRELIALoginType LoginType {
			set;
			get;
		}
		
		public bool IsLoggedIn {
			set;
			get;
		}

		public RENRELIACore.RENRELIAState State {
			set;
			get;
		}
		
		public void Login(int handle) {
		}

		public void Login(int oauthProviderType, int handle) {
		}

		public void Logout(int handle) {
		}
	}
}
