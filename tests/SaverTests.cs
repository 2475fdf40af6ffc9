using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

public class SaverTests
{
	/// <summary>
	/// xUnit builds a fresh instance for every test, so this reset runs before each one.
	/// </summary>
	public SaverTests()
	{
		Engine.Reset();
	}

	[Fact]
	public void ValuesAreSavedEncryptedUnderAHashedKeyAndReadBack()
	{
		Saver.SaveToFile("best", 42, "pw");
		Saver.SaveToFile("name", "Bob", "pw");

		Assert.False(PlayerPrefs.HasKey("best"));
		Assert.True(Saver.HasKey("best"));
		Assert.NotEqual("42", PlayerPrefs.GetString(Hash("best")));
		Assert.Equal(42, Saver.GetIntFromFile("best", "pw"));
		Assert.Equal("Bob", Saver.GetFromFile("name", "pw"));
		Assert.Equal(7, Saver.GetIntFromFile("missing", "pw", 7));
	}

	[Fact]
	public void APlainLegacyPrefIsMigratedOnFirstRead()
	{
		PlayerPrefs.SetInt("kills", 9);
		PlayerPrefs.SetString("player", "Ann");
		PlayerPrefs.SetFloat("accuracy", 0.75f);

		Assert.Equal(9, Saver.GetIntFromFile("kills", "pw"));
		Assert.Equal("Ann", Saver.GetFromFile("player", "pw"));
		Assert.Equal(0.75f, Saver.GetFloatFromFile("accuracy", "pw"));

		// The first read removed each plain key, so these reads come from the migrated entries.
		Assert.False(PlayerPrefs.HasKey("kills"));
		Assert.False(PlayerPrefs.HasKey("player"));
		Assert.False(PlayerPrefs.HasKey("accuracy"));
		Assert.Equal(9, Saver.GetIntFromFile("kills", "pw"));
		Assert.Equal("Ann", Saver.GetFromFile("player", "pw"));
		Assert.Equal(0.75f, Saver.GetFloatFromFile("accuracy", "pw"));
	}

	[Fact]
	public void AWrongPasswordOrADamagedValueIsNotReadBack()
	{
		Saver.SaveToFile("name", "Bob", "pw");
		Assert.NotEqual("Bob", Saver.GetFromFile("name", "other"));

		// Replaces the stored entry with text that cannot be decrypted.
		PlayerPrefs.SetString(Hash("name"), "not a saved value");
		Assert.Equal(string.Empty, Saver.GetFromFile("name", "pw"));
		Assert.Equal(3, Saver.GetIntFromFile("name", "pw", 3));
	}

	/// <summary>
	/// The key under which Saver stores a value: the MD5 hash of the UTF-8 key as upper-case hex.
	/// The 16 bytes give 32 characters.
	/// </summary>
	private static string Hash(string key)
	{
		var sb = new StringBuilder();
		foreach (var b in MD5.HashData(Encoding.UTF8.GetBytes(key)))
		{
			sb.Append(b.ToString("X2"));
		}
		return sb.ToString();
	}
}
