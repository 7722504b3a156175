// Native C++ types of the standard library that the module names: value types with no fields,
// sized where a value is passed, stored or allocated (32-bit layout).
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Size = 28 lets a stack local of this type hold a whole string as the module's string
    /// functions lay it out, with the text pointer at offset 0 and the length at 4. Without it the
    /// empty struct is one byte and those writes would run past the local.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct aa { }

    /// <summary>
    /// With no Size this struct is one byte, so it works as a pointer target, but a local of it
    /// cannot hold native data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ac { }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct ap { }

    /// <summary>
    /// The tests give a device list 32 bytes and pass it to the tree functions cast to std.at*,
    /// which has the same size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct ar { }

    [StructLayout(LayoutKind.Sequential)]
    public struct au { }

    [StructLayout(LayoutKind.Sequential)]
    public struct av { }

    /// <summary>
    /// The tests put the button count at offset 8 and a 24-byte word vector (std.ee) at offset 12,
    /// which ends exactly at 36.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 36)]
    public struct aw { }

    /// <summary>
    /// 24 bytes: the tests' vectors keep a pointer to their _Aux_cont at offset 0 and their first
    /// and last element pointers at offsets 12 and 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct ax { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct ay { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bc { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bd { }

    [StructLayout(LayoutKind.Sequential)]
    public struct be { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bf { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bg { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bh { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bi { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bj { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bm { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bn { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bo { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bv { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bw { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bx { }

    [StructLayout(LayoutKind.Sequential)]
    public struct cf { }

    [StructLayout(LayoutKind.Sequential)]
    public struct cg { }

    [StructLayout(LayoutKind.Sequential)]
    public struct ch { }

    [StructLayout(LayoutKind.Sequential)]
    public struct ci { }

    [StructLayout(LayoutKind.Sequential, Size = 56)]
    public struct cj { }

    /// <summary>
    /// A device pair: the tests read its OIS.Type at offset 0 and its vendor string (std.aa) at
    /// offset 4. 4 + 28 = 32 fills the size exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct ck { }

    [StructLayout(LayoutKind.Sequential)]
    public struct cl { }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct cy { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct db { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct dc { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct de { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct df { }

    [StructLayout(LayoutKind.Sequential)]
    public struct dg { }

    [StructLayout(LayoutKind.Sequential)]
    public struct dh { }

    [StructLayout(LayoutKind.Sequential)]
    public struct dp { }

    [StructLayout(LayoutKind.Sequential)]
    public struct dq { }

    [StructLayout(LayoutKind.Sequential)]
    public struct dr { }

    [StructLayout(LayoutKind.Sequential)]
    public struct ds { }

    [StructLayout(LayoutKind.Sequential)]
    public struct dt { }

    [StructLayout(LayoutKind.Sequential)]
    public struct du { }

    [StructLayout(LayoutKind.Sequential)]
    public struct dv { }

    /// <summary>
    /// 12 bytes, filled by BoolIteratorDeref and handed to BitReferenceValue to read one bit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct dw { }

    /// <summary>
    /// The bit iterator the tests copy by value. BoolIteratorInit sets it from a word pointer and
    /// the owning container, and BoolIteratorAdvance moves it by a signed bit count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct dx { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct dy { }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct dz { }

    [StructLayout(LayoutKind.Sequential)]
    public struct ea { }

    [StructLayout(LayoutKind.Sequential)]
    public struct eb { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ec { }

    /// <summary>
    /// The tests read the word pointer of a WordVectorBegin result at offset 4 of these 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ed { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct ee { }

    [StructLayout(LayoutKind.Sequential)]
    public struct eg { }

    [StructLayout(LayoutKind.Sequential)]
    public struct eh { }

    /// <summary>
    /// The device value the tests build from a type and a name before turning it into a pair.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct el { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct em { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct en { }

    /// <summary>
    /// Two 8-byte iterators back to back: DeviceTreeEqualRange writes the start of the range at
    /// offset 0 and its end at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct eo { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct ep { }

    [StructLayout(LayoutKind.Sequential)]
    public struct exception { }

    [StructLayout(LayoutKind.Sequential)]
    public struct fx { }

    [StructLayout(LayoutKind.Sequential)]
    public struct g { }

    [StructLayout(LayoutKind.Sequential)]
    public struct ga { }

    [StructLayout(LayoutKind.Sequential)]
    public struct ge { }

    [StructLayout(LayoutKind.Sequential)]
    public struct go { }

    [StructLayout(LayoutKind.Sequential)]
    public struct gq { }

    [StructLayout(LayoutKind.Sequential)]
    public struct logic_error { }

    [StructLayout(LayoutKind.Sequential)]
    public struct runtime_error { }

    [StructLayout(LayoutKind.Sequential)]
    public struct bidirectional_iterator_tag { }

    /// <summary>
    /// The tests make one as a 4-byte block that holds the address of the vector pointing back at
    /// it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Aux_cont { }

    [StructLayout(LayoutKind.Sequential)]
    public struct _Container_base_aux { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct _Fac_node { }

    [StructLayout(LayoutKind.Sequential)]
    public struct _Iterator_base_aux { }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct aq
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct const_iterator { }
    }

    /// <summary>
    /// Its 8-byte iterators are what the list tests walk. The tests cast iterator and
    /// const_iterator pointers to each other, so the two must keep one layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct at
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct f
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct const_iterator { }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct bk
    {
        [StructLayout(LayoutKind.Sequential, Size = 72)]
        public struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct bl
    {
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        public struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct dd
    {
        [StructLayout(LayoutKind.Sequential, Size = 24)]
        public struct _Node { }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct locale
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct facet { }
    }
}
