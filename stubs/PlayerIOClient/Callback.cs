// Stand-in for the callback delegate of the PlayerIO game server client library (not the vendor's code).
namespace PlayerIOClient {
	public delegate void Callback<T>(T value);
}
