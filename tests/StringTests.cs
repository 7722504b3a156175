/*
 * Round-trips text through a native string and checks that a null source throws. It also fails
 * unless pointers are 4 bytes, the size the fixed offsets across these tests are written for.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class StringTests
{
    [Fact]
    public void TextRoundTripsThroughTheNativeString()
    {
        System.Console.WriteLine($"IntPtr.Size = {System.IntPtr.Size}");
        Assert.Equal(4, System.IntPtr.Size);
        std.aa text;
        Module1.amg(&text);
        Module1.ToNativeString(&text, "Keyboard");
        Assert.Equal("Keyboard", Module1.ToManagedString(&text));
        Assert.Throws<System.NullReferenceException>(() => { std.aa other; Module1.amg(&other); Module1.ToNativeString(&other, null); });
        Module1.amh(&text);
    }
}
