/*
 * Stand-in for Sirenix's Odin Inspector: its attributes only arrange the editor's inspector, so
 * here they hold their arguments and do nothing. Sirenix.Utilities gives ForEach on any sequence.
 */
using System;
using System.Collections.Generic;

namespace Sirenix.OdinInspector
{
    public enum ObjectFieldAlignment { Center }

    public enum TitleAlignments { Left, Centered }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public abstract partial class InspectorAttribute : Attribute
    {
    }

    public partial class FoldoutGroupAttribute : InspectorAttribute { public FoldoutGroupAttribute(string groupName, float order = 0) { } }
    public partial class BoxGroupAttribute : InspectorAttribute { public BoxGroupAttribute(string group, bool showLabel = true, bool centerLabel = false, float order = 0) { } }
    public partial class HorizontalGroupAttribute : InspectorAttribute { public HorizontalGroupAttribute(string group, float width = 0) { } }
    public partial class VerticalGroupAttribute : InspectorAttribute { public VerticalGroupAttribute(string groupId, float order = 0) { } }
    public partial class TitleGroupAttribute : InspectorAttribute
    {
        public TitleGroupAttribute(string title, string subtitle = null, TitleAlignments alignment = TitleAlignments.Left,
            bool horizontalLine = true, bool boldTitle = true, bool indent = false, float order = 0) { }
    }
    public partial class TitleAttribute : InspectorAttribute { public TitleAttribute(string title) { } }
    public partial class TableListAttribute : InspectorAttribute { public bool DrawScrollView = true; }
    public partial class TableColumnWidthAttribute : InspectorAttribute
    {
        public bool Resizable = true;
        /// <summary>
        /// Only resizable is kept in this stub, while Odin's attribute also stores the width
        /// argument in a Width field for its table drawer.
        /// </summary>
        public TableColumnWidthAttribute(int width, bool resizable = true) => Resizable = resizable;
    }
    public partial class PropertyOrderAttribute : InspectorAttribute { public PropertyOrderAttribute(float order) { } }
    public partial class LabelWidthAttribute : InspectorAttribute { public LabelWidthAttribute(float width) { } }
    public partial class PreviewFieldAttribute : InspectorAttribute
    {
        public PreviewFieldAttribute() { }
        public PreviewFieldAttribute(float height, ObjectFieldAlignment alignment) { }
    }
    public partial class ListDrawerSettingsAttribute : InspectorAttribute { public bool Expanded; }
    public partial class IndentAttribute : InspectorAttribute { public IndentAttribute(int indent = 1) { } }
    public partial class HideLabelAttribute : InspectorAttribute { }
    public partial class AssetsOnlyAttribute : InspectorAttribute { }
    public partial class HideInPlayModeAttribute : InspectorAttribute { }
    public partial class ButtonAttribute : InspectorAttribute
    {
        public ButtonAttribute() { }
        /// <summary>
        /// The name is dropped in this stub, while Odin keeps it in the attribute's Name and shows
        /// it as the button's label.
        /// </summary>
        public ButtonAttribute(string name) { }
    }
}

namespace Sirenix.Utilities
{
    public static partial class LinqExtensions
    {
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source) action(item);
            return source;
        }
    }
}
