// Stand-in for the native C++ half (see README): the C runtime, the error path and the releases that
// Module1.cs calls, with the helpers that read and write a layout's GCHandle.
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The object that the layout's handle holds; an empty layout gets a new T first.
    /// </summary>
    unsafe internal static T Obj<T>(void* p) where T : class, new() {
        if (*(long*)p == 0) {
            *(long*)p = (long)(IntPtr)GCHandle.Alloc(new T());
        }
        return (T)((GCHandle)new IntPtr(*(long*)p)).Target;
    }
    /// <summary>
    /// The string that a ce holds, or null when it is empty.
    /// </summary>
    internal static string Str(NativeCppLayouts.ce s) {
        return s.Handle == 0 ? null : (string)((GCHandle)new IntPtr(s.Handle)).Target;
    }
    unsafe internal static void SetStr(NativeCppLayouts.ce* s, string value) {
        if (*(long*)s == 0) {
            *(long*)s = (long)(IntPtr)GCHandle.Alloc(value);
        } else {
            GCHandle handle = (GCHandle)new IntPtr(*(long*)s);
            handle.Target = value;
        }
    }
    /// <summary>
    /// Frees the handle in the layout's first eight bytes and zeroes them; an empty layout is left as
    /// it is.
    /// </summary>
    unsafe internal static void Release(void* p) {
        if (*(long*)p != 0) {
            ((GCHandle)new IntPtr(*(long*)p)).Free();
            *(long*)p = 0L;
        }
    }

    [DllImport("libc")]
    internal static extern int tolower(int c);

    unsafe internal static void delete(void* p) {
        Marshal.FreeHGlobal((IntPtr)p);
    }
    internal static void iig(Exception e) {
        ExceptionDispatchInfo.Capture(e).Throw();
    }

    unsafe internal static void nph(NativeCppLayouts.locale* a) { Release(a); }
    unsafe internal static void nno(NativeCppLayouts.fe* a) { Release(a); }
    unsafe internal static void nps(NativeCppLayouts.ce* a) { Release(a); }
    unsafe internal static void nry(NativeCppLayouts.lz* a) { Release(a); }
    unsafe internal static void ntr(NativeCppLayouts.ep* a) { Release(a); }
    unsafe internal static void nts(NativeCppLayouts.ms* a) { Release(a); }
    unsafe internal static void nua(NativeCppLayouts.fp* a) { Release(a); }
    unsafe internal static void nur(NativeCppLayouts.fv* a) { Release(a); }
    unsafe internal static void nut(NativeCppLayouts.fy* a) { Release(a); }
    unsafe internal static void jfc(NativeCppLayouts.mn* a) { Release(a); }
    unsafe internal static void nvm(ScheduledTask* a) { *a = default(ScheduledTask); }
    unsafe internal static void nwz(boost.detail.sp_counted_base* a) { a->UseCount--; }

    /// <summary>
    /// Gives the destination its own handle to the source's CultureInfo, as CopyConnectionHandle does.
    /// </summary>
    unsafe internal static void npc(NativeCppLayouts.locale* a, NativeCppLayouts.locale* r) {
        *(long*)a = (long)(IntPtr)GCHandle.Alloc(((GCHandle)new IntPtr(*(long*)r)).Target);
    }
}
