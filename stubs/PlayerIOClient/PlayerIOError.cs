// Stand-in for the error type of the PlayerIO game server client library (not the vendor's code).
using System;

namespace PlayerIOClient {
	public class PlayerIOError : Exception {
		public PlayerIOError(string message) : base(message) {
		}
	}
}
