// Stand-in for the C++ standard string (std.aa, 28 bytes) that the module constructs, assigns,
// copies, compares and destroys. Its layout inside the 28 bytes is this stand-in's own: a pointer
// to a heap copy of the zero-terminated text at offset 0 and its length at offset 4.
internal partial class Module1
{
    private static unsafe void StringStore(std.aa* p0, sbyte* text, int length)
    {
        sbyte* buffer = (sbyte*)@new((uint)length + 1u);
        System.Buffer.MemoryCopy(text, buffer, length, length);
        buffer[length] = 0;
        *(sbyte**)p0 = buffer;
        *(int*)((nint)p0 + 4) = length;
    }

    public static unsafe partial std.aa* amg(std.aa* p0)
    {
        sbyte empty = 0;
        StringStore(p0, &empty, 0);
        return p0;
    }

    public static unsafe partial std.aa* amg(std.aa* p0, std.aa* p1)
    {
        StringStore(p0, *(sbyte**)p1, *(int*)((nint)p1 + 4));
        return p0;
    }

    public static unsafe partial std.aa* amb(std.aa* p0, sbyte* p1)
    {
        sbyte* old = *(sbyte**)p0;
        int length = 0;
        while (p1[length] != 0) {
            length++;
        }
        StringStore(p0, p1, length);
        delete(old);
        return p0;
    }

    public static unsafe partial void amh(std.aa* p0)
    {
        delete(*(sbyte**)p0);
        *(sbyte**)p0 = null;
    }

    public static unsafe partial sbyte* ami(std.aa* p0)
    {
        return *(sbyte**)p0;
    }

    /// <summary>
    /// Byte-wise order, as unsigned chars; a string that is a prefix of another comes first.
    /// </summary>
    public static unsafe partial bool anc(std.aa* p0, std.aa* p1)
    {
        byte* left = *(byte**)p0, right = *(byte**)p1;
        int leftLength = *(int*)((nint)p0 + 4), rightLength = *(int*)((nint)p1 + 4);
        for (int i = 0; i < leftLength && i < rightLength; i++) {
            if (left[i] != right[i]) {
                return left[i] < right[i];
            }
        }
        return leftLength < rightLength;
    }
}
