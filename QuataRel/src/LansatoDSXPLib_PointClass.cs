/*
 * Exposes a COM point object. `new Point()` creates a PointClass through CoClass, and
 * DefaultMember names _Default as the member used when none is given.
 */
namespace QuataRel
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CoClass(typeof(PointClass))]
    [DefaultMember("_Default")]
    [Guid("C2136512-FD43-4B55-A4C1-FD66AC4B0A1D")]
    [ComImport]
    public interface Point : IPoint
    {
    }

    [ComImport]
    [Guid("4D93CBF9-5169-4222-B001-FB290132CE96")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("_Default")]
    public class PointClass : IPoint, Point
    {
        /// <summary>
        /// Takes Left, then Top, as single-precision floats.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Move([In] float Left, [In] float Top);
    }
}
