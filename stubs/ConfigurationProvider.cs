// Stand-in for the outside library "ConfigurationProvider", used only by the licence checks.
// It decrypts nothing: every input gives an empty result, so no developer or evaluation key is ever accepted.
namespace ConfigurationProvider
{
    public static class StringEncryptor
    {
        public static string Decrypt(string encrypted)
        {
            return string.Empty;
        }
    }
}
