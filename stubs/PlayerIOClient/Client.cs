// Stand-in for the connected client of the PlayerIO game server client library (not the vendor's code).
namespace PlayerIOClient {
	public class Client {
		public BigDB BigDB { get; } = new BigDB();
	}
}
