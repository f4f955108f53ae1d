/*
 * Declares a small part of the MSHTML COM document model, so the editor can work with an HTML
 * document through .NET interop. It can reach the body and root element, switch design mode, run
 * editing commands with execCommand, read the selection, add style sheets and find elements by
 * tag. Each interface is tied to its COM counterpart by Guid and each member by DispId, so a call
 * reaches the COM member with that number whatever the .NET name is. The TypeIdentifier attribute
 * lets these declarations count as equivalent to other interop declarations with the same
 * identity.
 */
namespace mshtml
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch-only interface: calls go through IDispatch using the DispId on each member, so
    /// changing a DispId makes the call reach a different document member.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("3050F55F-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface DispHTMLDocument
    {
        [DispId(0x3ec)]
        IHTMLElement body { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3ec)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Strings cross as BSTRs both ways; setting this property switches the document into or
        /// out of editing.
        /// </summary>
        [DispId(0x3f6)]
        string designMode { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3f6)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3f6)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x3f9)]
        IHTMLSelectionObject selection { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3f9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x422)]
        void clear();
        /// <summary>
        /// showUI defaults to false and value is marshaled as a VARIANT, so callers may pass a
        /// string or number, or omit it for commands that take no value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x429)]
        bool execCommand([In, MarshalAs(UnmanagedType.BStr)] string cmdID, [In, Optional, DefaultParameterValue(false)] bool showUI, [In, Optional, MarshalAs(UnmanagedType.Struct)] object value);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x42f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLStyleSheet createStyleSheet([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string bstrHref, [In, Optional, DefaultParameterValue(-1)] int lIndex);
        [DispId(0x433)]
        IHTMLElement documentElement { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x433)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x43f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLElementCollection getElementsByTagName([In, MarshalAs(UnmanagedType.BStr)] string v);
    }

    /// <summary>
    /// Delegate shapes for document click and select-start events; each receives the event object
    /// and returns a bool that goes back to the document as the handler's result.
    /// </summary>
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onclickEventHandler")]
    public delegate bool HTMLDocumentEvents2_onclickEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onselectstartEventHandler")]
    public delegate bool HTMLDocumentEvents2_onselectstartEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    /// <summary>
    /// Empty base interface, present so IHTMLDocument2 can derive from it in the same way as its
    /// COM counterpart.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("626FC520-A41E-11CF-A731-00A0C9082637")]
    public interface IHTMLDocument
    {
    }

    [ComImport, TypeIdentifier, Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
    public interface IHTMLDocument2 : IHTMLDocument
    {
        /// <summary>
        /// Lets code that holds the document as IHTMLDocument2 run editing commands with the same
        /// parameters and defaults as DispHTMLDocument.execCommand.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x429)]
        bool execCommand([In, MarshalAs(UnmanagedType.BStr)] string cmdID, [In, Optional, DefaultParameterValue(false)] bool showUI, [In, Optional, MarshalAs(UnmanagedType.Struct)] object value);
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLElement
    {
        [DispId(-2147418038)]
        IHTMLStyle style { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147418038)] get; }
        /// <summary>
        /// Reading returns the element's markup as a BSTR, and setting it replaces the element's
        /// content with the parsed markup.
        /// </summary>
        [DispId(-2147417086)]
        string innerHTML {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147417086)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147417086)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    [ComImport, TypeIdentifier, Guid("3050F32D-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLEventObj
    {
    }

    [ComImport, TypeIdentifier, DefaultMember("item"), Guid("3050F21F-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLElementCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// The custom marshaler turns the COM enumerator returned by this member into a .NET
        /// IEnumerator, which lets foreach walk the collection; new hides IEnumerable.GetEnumerator
        /// with this COM-backed version.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DefaultMember makes item the default member; both arguments are VARIANTs and the result
        /// comes back as IDispatch, so callers cast it to the interface they need.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object item([In, Optional, MarshalAs(UnmanagedType.Struct)] object name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object index);
    }

    [ComImport, Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLSelectionObject
    {
        /// <summary>
        /// Returned as an untyped IDispatch object; callers use it late-bound or cast it
        /// themselves.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x3e9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object createRange();
    }

    [ComImport, Guid("3050F25E-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLStyle
    {
        /// <summary>
        /// Reading and writing use the CSS background shorthand as a string, for example to change
        /// an element's colour or image.
        /// </summary>
        [DispId(-2147413080)]
        string background {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147413080)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147413080)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    [ComImport, TypeIdentifier, Guid("3050F2E3-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLStyleSheet
    {
        /// <summary>
        /// Setting cssText replaces the sheet's rules with the given CSS text.
        /// </summary>
        [DispId(0x3f6)]
        string cssText { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f6)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

}
