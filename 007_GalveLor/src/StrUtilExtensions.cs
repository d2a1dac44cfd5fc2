/// <summary>StrUtil's decryption as a string extension: "...".DecryptSafely() gives "" where the text does not decrypt.</summary>
public static class StrUtilExtensions
{
    public static string DecryptSafely(this string s)
    {
        return StrUtil.DecryptSafely(s);
    }
}
