using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

public class SaverTests
{
	public SaverTests()
	{
		Engine.Reset();
	}

	[Fact]
	public void ValuesAreSavedEncryptedUnderAHashedKeyAndReadBack()
	{
		T54.M83("best", 42, "pw");
		T54.M84("name", "Bob", "pw");

		Assert.False(PlayerPrefs.HasKey("best"));
		Assert.True(T54.M91("best"));
		Assert.NotEqual("42", PlayerPrefs.GetString(Hash("best")));
		Assert.Equal(42, T54.M87("best", "pw"));
		Assert.Equal("Bob", T54.M89("name", "pw"));
		Assert.Equal(7, T54.M87("missing", "pw", 7));
	}

	[Fact]
	public void APlainLegacyPrefIsMigratedOnFirstRead()
	{
		PlayerPrefs.SetInt("kills", 9);
		PlayerPrefs.SetString("player", "Ann");
		PlayerPrefs.SetFloat("accuracy", 0.75f);

		Assert.Equal(9, T54.M87("kills", "pw"));
		Assert.Equal("Ann", T54.M89("player", "pw"));
		Assert.Equal(0.75f, T54.M88("accuracy", "pw"));

		Assert.False(PlayerPrefs.HasKey("kills"));
		Assert.False(PlayerPrefs.HasKey("player"));
		Assert.False(PlayerPrefs.HasKey("accuracy"));
		Assert.Equal(9, T54.M87("kills", "pw"));
		Assert.Equal("Ann", T54.M89("player", "pw"));
		Assert.Equal(0.75f, T54.M88("accuracy", "pw"));
	}

	[Fact]
	public void AWrongPasswordOrADamagedValueIsNotReadBack()
	{
		T54.M84("name", "Bob", "pw");
		Assert.NotEqual("Bob", T54.M89("name", "other"));

		PlayerPrefs.SetString(Hash("name"), "not a saved value");
		Assert.Equal(string.Empty, T54.M89("name", "pw"));
		Assert.Equal(3, T54.M87("name", "pw", 3));
	}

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
