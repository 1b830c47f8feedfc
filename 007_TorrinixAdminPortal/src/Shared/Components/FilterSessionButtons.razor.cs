/*
 * Renders removable chips for the active criteria of a session filter: type, direction and date
 * range, in that order, each shown only when its value is set. Clicking a chip clears that
 * criterion on the shared Filter object and then raises Search. The date chip raises
 * ResetDateRange before Search. Labels are read from Filter at render time, type and direction
 * through the inherited Loc lookup. Icons are omitted when ScreenType reports a mobile or tablet
 * layout.
 */
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models.Filters;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components
{
    [Authorize]
    public class FilterSessionButtons : SelmelixComponent
    {
        private const string ButtonClass = "height-47 active-filter-button";
        private const string IconClass = "mr-2";
        /// <summary>
        /// These strings are inner SVG markup for MudIcon's Icon or MudButton's EndIcon parameter.
        /// CloseIcon ends every chip, and each of the others leads one chip's label.
        /// </summary>
        private const string CloseIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 6.41L17.59 5 12 10.59 6.41 5 5 6.41 10.59 12 5 17.59 6.41 19 12 13.41 17.59 19 19 17.59 13.41 12z\"/>";
        private const string TypeIcon = "<g><rect fill=\"none\" height=\"24\" width=\"24\" x=\"0\"/></g><g><g><g><path d=\"M9.01,14H2v2h7.01v3L13,15l-3.99-4V14z M14.99,13v-3H22V8h-7.01V5L11,9L14.99,13z\"/></g></g></g>";
        private const string DirectionIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.67 4H14V2h-4v2H8.33C7.6 4 7 4.6 7 5.33v15.33C7 21.4 7.6 22 8.33 22h7.33c.74 0 1.34-.6 1.34-1.33V5.33C17 4.6 16.4 4 15.67 4zM11 20v-5.5H9L13 7v5.5h2L11 20z\"/>";
        private const string DateIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M9 11H7v2h2v-2zm4 0h-2v2h2v-2zm4 0h-2v2h2v-2zm2-7h-1V2h-2v2H8V2H6v2H5c-1.11 0-1.99.9-1.99 2L3 20c0 1.1.89 2 2 2h14c1.1 0 2-.9 2-2V6c0-1.1-.9-2-2-2zm0 16H5V9h14v11z\"/>";
        /// <summary>
        /// The '/' is the custom-format date separator, which DateTime.ToString replaces with the
        /// current culture's separator.
        /// </summary>
        private const string DateFormat = "d/MM/yyyy";

        /// <summary>
        /// BuildRenderTree dereferences this without a null check, so it must be supplied. The
        /// reset methods mutate it in place, so whoever passed it in sees the cleared values.
        /// </summary>
        [Parameter]
        public SessionFilter Filter { get; set; }
        [Parameter]
        public EventCallback ResetDateRange { get; set; }
        [Parameter]
        public EventCallback Search { get; set; }

        /// <summary>
        /// Both dates are nulled because the chip requires both. ResetDateRange is started before
        /// Search, and both run after the filter is already cleared.
        /// </summary>
        private void ResetDate()
        {
            Filter.StartDate = null;
            Filter.EndDate = null;
            ResetDateRange.InvokeAsync();
            Search.InvokeAsync();            
        }

        /// <summary>
        /// The criterion is cleared before Search starts, so the search reads the filter without a
        /// direction. The chip's HasValue test then fails on the next render.
        /// </summary>
        private void ResetDirection()
        {
            Filter.Direction = null;
            Search.InvokeAsync();
        }

        private void ResetType()
        {
            Filter.Type = null;
            Search.InvokeAsync();
        }

        /// <summary>
        /// The wrapper here is a div with class filter-buttons. Each chip block owns a contiguous
        /// range of fixed sequence numbers (2–14, 15–27, 28–42), which Blazor's diffing uses to
        /// match frames between renders. New blocks need numbers outside these ranges.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "filter-buttons");

            if (Filter.Type.HasValue)
            {
                builder.OpenComponent<MudButton>(2);
                builder.AddComponentParameter(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetType));
                builder.AddComponentParameter(4, "Color", Color.Secondary);
                builder.AddComponentParameter(5, "Class", ButtonClass);
                builder.AddComponentParameter(6, "Variant", Variant.Outlined);
                builder.AddComponentParameter(7, "EndIcon", CloseIcon);
                builder.AddAttribute(8, "ChildContent", new RenderFragment(content =>
                {
                    // On mobile or tablet layouts only the label text is rendered.
                    if (!ScreenType.IsMobileTabletLayout())
                    {
                        content.OpenComponent<MudIcon>(9);
                        content.AddComponentParameter(10, "Icon", TypeIcon);
                        content.AddComponentParameter(11, "Class", IconClass);
                        content.CloseComponent();
                    }
                    content.OpenComponent<MudText>(12);
                    content.AddAttribute(13, "ChildContent", new RenderFragment(text =>
                    {
                        // The Type value's ToString() text is the localization key, read when the
                        // fragment renders rather than when it is built.
                        text.AddContent(14, Loc[Filter.Type.ToString()].Value);
                    }));
                    content.CloseComponent();
                }));
                builder.CloseComponent();
            }

            if (Filter.Direction.HasValue)
            {
                builder.OpenComponent<MudButton>(15);
                builder.AddComponentParameter(16, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetDirection));
                builder.AddComponentParameter(17, "Color", Color.Secondary);
                builder.AddComponentParameter(18, "Class", ButtonClass);
                builder.AddComponentParameter(19, "Variant", Variant.Outlined);
                builder.AddComponentParameter(20, "EndIcon", CloseIcon);
                builder.AddAttribute(21, "ChildContent", new RenderFragment(content =>
                {
                    if (!ScreenType.IsMobileTabletLayout())
                    {
                        content.OpenComponent<MudIcon>(22);
                        content.AddComponentParameter(23, "Icon", DirectionIcon);
                        content.AddComponentParameter(24, "Class", IconClass);
                        content.CloseComponent();
                    }
                    content.OpenComponent<MudText>(25);
                    content.AddAttribute(26, "ChildContent", new RenderFragment(text =>
                    {
                        // Looks up Direction's ToString() text in Loc, the same way as the type
                        // chip.
                        text.AddContent(27, Loc[Filter.Direction.ToString()].Value);
                    }));
                    content.CloseComponent();
                }));
                builder.CloseComponent();
            }

            // No chip renders unless both dates are set, so a half-filled range stays invisible
            // until ResetDate clears it.
            if (Filter.StartDate.HasValue && Filter.EndDate.HasValue)
            {
                builder.OpenComponent<MudButton>(28);
                builder.AddComponentParameter(29, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetDate));
                builder.AddComponentParameter(30, "Color", Color.Secondary);
                builder.AddComponentParameter(31, "Class", ButtonClass);
                builder.AddComponentParameter(32, "Variant", Variant.Outlined);
                builder.AddComponentParameter(33, "EndIcon", CloseIcon);
                builder.AddAttribute(34, "ChildContent", new RenderFragment(content =>
                {
                    if (!ScreenType.IsMobileTabletLayout())
                    {
                        content.OpenComponent<MudIcon>(35);
                        content.AddComponentParameter(36, "Icon", DateIcon);
                        content.AddComponentParameter(37, "Class", IconClass);
                        content.CloseComponent();
                    }
                    content.OpenComponent<MudText>(38);
                    content.AddAttribute(39, "ChildContent", new RenderFragment(text =>
                    {
                        // Three content frames produce "start - end", with both dates formatted by
                        // DateFormat.
                        text.AddContent(40, Filter.StartDate.Value.ToString(DateFormat));
                        text.AddContent(41, " - ");
                        text.AddContent(42, Filter.EndDate.Value.ToString(DateFormat));
                    }));
                    content.CloseComponent();
                }));
                builder.CloseComponent();
            }

            builder.CloseElement();
        }
    }
}
