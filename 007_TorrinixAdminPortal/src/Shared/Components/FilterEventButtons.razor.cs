/*
 * Renders a row of removable chips, one for each active criterion of an event filter: type,
 * source, codes and date range, in that order, each shown only when it is set. Clicking a chip
 * runs a reset method that clears that criterion on the shared Filter object and then raises
 * Search, so the parent reruns its query without that criterion. The date chip also raises
 * ResetDateRange first. Chip labels are read from Filter at render time: type and source go
 * through the inherited Loc lookup, codes are joined and dates are formatted. The leading icon is
 * dropped whenever the inherited ScreenType reports a mobile or tablet layout.
 */
using System.Linq;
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
    public class FilterEventButtons : SelmelixComponent
    {
        /// <summary>
        /// These CSS classes are shared by every chip. IconClass separates the leading icon from
        /// the label text.
        /// </summary>
        private const string ButtonClass = "height-47 active-filter-button";
        private const string IconClass = "mr-2";
        /// <summary>
        /// These strings are inner SVG markup for MudIcon's Icon or MudButton's EndIcon parameter.
        /// CloseIcon is the end icon on every chip, and each of the others leads one chip's label.
        /// </summary>
        private const string CloseIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 6.41L17.59 5 12 10.59 6.41 5 5 6.41 10.59 12 5 17.59 6.41 19 12 13.41 17.59 19 19 17.59 13.41 12z\"/>";
        private const string TypeIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M1 21h22L12 2 1 21zm12-3h-2v-2h2v2zm0-4h-2v-4h2v4z\"/>";
        private const string SourceIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M20 18c1.1 0 1.99-.9 1.99-2L22 6c0-1.1-.9-2-2-2H4c-1.1 0-2 .9-2 2v10c0 1.1.9 2 2 2H0v2h24v-2h-4zM4 6h16v10H4V6z\"/>";
        private const string CodesIcon = "<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><path d=\"M7,15H5.5v-4.5H4V9h3V15z M13.5,13.5h-3v-1h2c0.55,0,1-0.45,1-1V10c0-0.55-0.45-1-1-1H9v1.5h3v1h-2c-0.55,0-1,0.45-1,1V15 h4.5V13.5z M19.5,14v-4c0-0.55-0.45-1-1-1H15v1.5h3v1h-2v1h2v1h-3V15h3.5C19.05,15,19.5,14.55,19.5,14z\"/></g>";
        private const string DateIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M9 11H7v2h2v-2zm4 0h-2v2h2v-2zm4 0h-2v2h2v-2zm2-7h-1V2h-2v2H8V2H6v2H5c-1.11 0-1.99.9-1.99 2L3 20c0 1.1.89 2 2 2h14c1.1 0 2-.9 2-2V6c0-1.1-.9-2-2-2zm0 16H5V9h14v11z\"/>";
        /// <summary>
        /// Formats the day without a leading zero, the month with two digits and the year with
        /// four. The '/' is the custom-format date separator, so DateTime.ToString replaces it with
        /// the current culture's separator.
        /// </summary>
        private const string DateFormat = "d/MM/yyyy";

        /// <summary>
        /// Must be set before rendering, because BuildRenderTree reads its properties without a
        /// null check. The reset methods write to this same object, so whoever passed it in sees
        /// the cleared values.
        /// </summary>
        [Parameter]
        public EventFilter Filter { get; set; }
        /// <summary>
        /// Raised only by ResetDate, and started before Search.
        /// </summary>
        [Parameter]
        public EventCallback ResetDateRange { get; set; }
        [Parameter]
        public EventCallback Search { get; set; }

        /// <summary>
        /// Each reset method nulls one criterion first and only then starts Search, so the search
        /// reads the filter without it. Null is the unset state that BuildRenderTree tests, so the
        /// chip also disappears on the next render.
        /// </summary>
        private void ResetCodes()
        {
            Filter.Codes = null;
            Search.InvokeAsync();
        }

        /// <summary>
        /// Both dates are cleared together because the date chip renders only when both are set.
        /// Clearing just one would hide the chip but leave the other bound in place.
        /// </summary>
        private void ResetDate()
        {
            Filter.StartDate = null;
            Filter.EndDate = null;
            ResetDateRange.InvokeAsync();
            Search.InvokeAsync();
        }

        private void ResetSource()
        {
            Filter.Source = null;
            Search.InvokeAsync();
        }

        private void ResetType()
        {
            Filter.Type = null;
            Search.InvokeAsync();
        }

        /// <summary>
        /// Sequence numbers are fixed literals for each source position, and Blazor's diffing
        /// relies on them to match frames between renders. Each chip block owns a contiguous range
        /// (2–14, 15–27, 28–40, 41–55), so a new block needs fresh numbers outside these ranges
        /// rather than reused or computed ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "filter-event-buttons");

            if (Filter.Type.HasValue)
            {
                builder.OpenComponent<MudButton>(2);
                // Passing this as the receiver ties the click handler to this component. The
                // MouseEventArgs overload accepts the parameterless ResetType.
                builder.AddComponentParameter(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetType));
                builder.AddComponentParameter(4, "Color", Color.Secondary);
                builder.AddComponentParameter(5, "Class", ButtonClass);
                builder.AddComponentParameter(6, "Variant", Variant.Outlined);
                builder.AddComponentParameter(7, "EndIcon", CloseIcon);
                builder.AddAttribute(8, "ChildContent", new RenderFragment(content =>
                {
                    // On mobile or tablet layouts the icon frames are skipped, and the chip shows
                    // only its label.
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
                        // The fragment runs at render time, so it reads the current Type. The
                        // value's ToString() text is the key looked up in Loc.
                        text.AddContent(14, Loc[Filter.Type.ToString()].Value);
                    }));
                    content.CloseComponent();
                }));
                builder.CloseComponent();
            }

            if (Filter.Source.HasValue)
            {
                builder.OpenComponent<MudButton>(15);
                builder.AddComponentParameter(16, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetSource));
                builder.AddComponentParameter(17, "Color", Color.Secondary);
                builder.AddComponentParameter(18, "Class", ButtonClass);
                builder.AddComponentParameter(19, "Variant", Variant.Outlined);
                builder.AddComponentParameter(20, "EndIcon", CloseIcon);
                builder.AddAttribute(21, "ChildContent", new RenderFragment(content =>
                {
                    if (!ScreenType.IsMobileTabletLayout())
                    {
                        content.OpenComponent<MudIcon>(22);
                        content.AddComponentParameter(23, "Icon", SourceIcon);
                        content.AddComponentParameter(24, "Class", IconClass);
                        content.CloseComponent();
                    }
                    content.OpenComponent<MudText>(25);
                    content.AddAttribute(26, "ChildContent", new RenderFragment(text =>
                    {
                        // Uses the same key lookup as the type chip, with Source's ToString() text
                        // as the key.
                        text.AddContent(27, Loc[Filter.Source.ToString()].Value);
                    }));
                    content.CloseComponent();
                }));
                builder.CloseComponent();
            }

            // Null and empty are both treated as no codes, and neither renders a chip. Count()
            // enumerates the sequence to get its size.
            if (Filter.Codes != null && Filter.Codes.Count() > 0)
            {
                builder.OpenComponent<MudButton>(28);
                builder.AddComponentParameter(29, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetCodes));
                builder.AddComponentParameter(30, "Color", Color.Secondary);
                builder.AddComponentParameter(31, "Class", ButtonClass);
                builder.AddComponentParameter(32, "Variant", Variant.Outlined);
                builder.AddComponentParameter(33, "EndIcon", CloseIcon);
                builder.AddAttribute(34, "ChildContent", new RenderFragment(content =>
                {
                    if (!ScreenType.IsMobileTabletLayout())
                    {
                        content.OpenComponent<MudIcon>(35);
                        content.AddComponentParameter(36, "Icon", CodesIcon);
                        content.AddComponentParameter(37, "Class", IconClass);
                        content.CloseComponent();
                    }
                    content.OpenComponent<MudText>(38);
                    content.AddAttribute(39, "ChildContent", new RenderFragment(text =>
                    {
                        // Codes are joined with a bare comma and no spaces; for example, codes 101
                        // and 205 give the label 101,205.
                        text.AddContent(40, string.Join(",", Filter.Codes));
                    }));
                    content.CloseComponent();
                }));
                builder.CloseComponent();
            }

            // Both ends are required: with only one date set no chip renders, and that single date
            // stays in the filter until ResetDate clears it.
            if (Filter.StartDate.HasValue && Filter.EndDate.HasValue)
            {
                builder.OpenComponent<MudButton>(41);
                builder.AddComponentParameter(42, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetDate));
                builder.AddComponentParameter(43, "Color", Color.Secondary);
                builder.AddComponentParameter(44, "Class", ButtonClass);
                builder.AddComponentParameter(45, "Variant", Variant.Outlined);
                builder.AddComponentParameter(46, "EndIcon", CloseIcon);
                builder.AddAttribute(47, "ChildContent", new RenderFragment(content =>
                {
                    if (!ScreenType.IsMobileTabletLayout())
                    {
                        content.OpenComponent<MudIcon>(48);
                        content.AddComponentParameter(49, "Icon", DateIcon);
                        content.AddComponentParameter(50, "Class", IconClass);
                        content.CloseComponent();
                    }
                    content.OpenComponent<MudText>(51);
                    content.AddAttribute(52, "ChildContent", new RenderFragment(text =>
                    {
                        // Three content frames build the label "start - end", with each date
                        // written using DateFormat.
                        text.AddContent(53, Filter.StartDate.Value.ToString(DateFormat));
                        text.AddContent(54, " - ");
                        text.AddContent(55, Filter.EndDate.Value.ToString(DateFormat));
                    }));
                    content.CloseComponent();
                }));
                builder.CloseComponent();
            }

            builder.CloseElement();
        }
    }
}
