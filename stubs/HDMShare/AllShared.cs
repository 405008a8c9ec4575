// Stand-in for the HD-Guard master program's shared helpers in the global namespace (AllShared).
using System.Text;

public static class AllShared
{
    /// <summary>Writes the text into a zero-filled array of the given length, cut off where longer.</summary>
    public static void InsertStringWithFixedLength(out byte[] target, string text, int length)
    {
        target = new byte[length];
        var bytes = Encoding.Default.GetBytes(text ?? "");
        System.Array.Copy(bytes, target, System.Math.Min(bytes.Length, length));
    }
}
