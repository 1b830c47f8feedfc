/*
 * Extension methods on XmlElement that read SelmelixActivityLogCategory values either from child
 * elements or from attributes, as one value, an optional value or a list. The parameterless
 * overload works on the element it is called on. All other overloads take a property name, a
 * prefix whose null becomes "ns", and a namespace manager. Unlike the transfer-switch readers, the
 * manager has no default and is passed on unchanged, so callers must supply it.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Activities
{
    /// <summary>
    /// Typed entry points for reading SelmelixActivityLogCategory values from XML; each overload only
    /// fixes the enum type and forwards to the generic string-enum readers.
    /// </summary>
    public static class SelmelixActivityLogCategoryXmlSerializer
    {
        /// <summary>
        /// No property name is passed, so the generic reader works on this element directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogCategory GetSelmelixActivityLogCategoryFromElement(this XmlElement element)
            => element.GetStringEnumFromElement<SelmelixActivityLogCategory>();

        /// <summary>
        /// Example: a null defaultPrefix becomes "ns", while "x" is passed on as "x"; nsmgr is
        /// never replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogCategory GetSelmelixActivityLogCategoryFromElement(this XmlElement element,
            string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
            => element.GetStringEnumFromElement<SelmelixActivityLogCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// The return type is the nullable enum, so this overload can report no value where the Get
        /// overload must return one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogCategory? TryGetSelmelixActivityLogCategoryFromElement(this XmlElement element,
            string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
            => element.TryGetStringEnumFromElement<SelmelixActivityLogCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Reads every matching child element as a category, using the same prefix rule as the
        /// single-value overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogCategory> GetSelmelixActivityLogCategoryArrayFromElement(
            this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
            => element.GetStringEnumArrayFromElement<SelmelixActivityLogCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogCategory> TryGetSelmelixActivityLogCategoryArrayFromElement(
            this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
            => element.TryGetStringEnumArrayFromElement<SelmelixActivityLogCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);


        /// <summary>
        /// Attribute overloads mirror the element ones but forward to the attribute readers, with
        /// the same "ns" prefix default and caller-supplied manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogCategory GetSelmelixActivityLogCategoryFromAttribute(this XmlElement element,
            string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
            => element.GetStringEnumFromAttribute<SelmelixActivityLogCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Nullable enum result, like the element Try overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogCategory? TryGetSelmelixActivityLogCategoryFromAttribute(this XmlElement element,
            string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
            => element.TryGetStringEnumFromAttribute<SelmelixActivityLogCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// The list form of the attribute reader; each value uses the same enum conversion as the
        /// single reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogCategory> GetSelmelixActivityLogCategoryArrayFromAttribute(
            this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
            => element.GetStringEnumArrayFromAttribute<SelmelixActivityLogCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Forwards to the Try attribute list reader with the same arguments as the Get overload
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogCategory> TryGetSelmelixActivityLogCategoryArrayFromAttribute(
            this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
            => element.TryGetStringEnumArrayFromAttribute<SelmelixActivityLogCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
