// Stand-in for the entry point of the PlayerIO game server client library (not the vendor's code).
// No network: connecting hands back a Client of the in-memory server at once.
namespace PlayerIOClient {
	public static class PlayerIO {
		/// <summary>
		/// Stand-in only: when the host or a test sets it, the server is unreachable: Connect calls the
		/// error callback and BigDB calls fail.
		/// </summary>
		public static bool Offline;

		public static void Connect(string gameId, string connectionId, string userId, string auth, string partnerId,
			Callback<Client> successCallback, Callback<PlayerIOError> errorCallback = null) {
			if (Offline) {
				errorCallback?.Invoke(new PlayerIOError("Could not connect to game " + gameId + ": offline"));
				return;
			}
			successCallback(new Client());
		}
	}
}
