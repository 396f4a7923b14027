// Stand-in for ML2Mini's hidden string table, which is not part of these sources.
// It decodes nothing and holds no text: every key gives an empty string, which is also a valid
// filter for the file dialogs.
namespace ML2Mini
{
	internal static class hack
	{
        public static string String(int key)
        {
            return string.Empty;
        }
	}
}
