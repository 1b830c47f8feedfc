/*
 * Shows support companies in a data grid with sortable name and creation-date columns and an owner
 * column. After the first render it loads the companies once, fetches each distinct owner's user
 * record, and keeps a filtered copy that the grid displays. The shared Filter parameter holds the
 * sort state, and every re-filter runs the full loaded list through it. A filter-changed event on
 * the event bus and the header sort actions both re-run that filtering. Disposing the component
 * drops the event subscription.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.SupportCompany;
using Torrinix.AdminPortal.Shared.Components.DataGrid;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.SupportCompanies
{
    using SupportFilter = Torrinix.AdminPortal.Models.Filters.SupportFilter;
    public class SupportList : SelmelixComponent, IDisposable
    {
        [Parameter] public SupportFilter Filter { get; set; }
        /// <summary>
        /// The full loaded list is kept so each filter change starts from the complete set, not
        /// from the last filtered result.
        /// </summary>
        private IEnumerable<SupportCompany> supports = [];
        private IEnumerable<SupportCompany> filteredSupports = [];
        /// <summary>
        /// Maps an owner id to its user, so the creator column can look up names during rendering
        /// without another service call.
        /// </summary>
        private Dictionary<Guid, User> owners = [];
        /// <summary>
        /// Kept so Dispose can remove the handler; it stays null until the first render has
        /// finished loading.
        /// </summary>
        private IDisposable filterSubscription;

        private bool IsLoading => LoadingStateStore.IsLoading;

        [Inject] private ISupportService supportService { get; set; }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);
            // The check limits loading and subscribing to one time, since this method runs after
            // every render.
            if (firstRender)
            {
                await FetchData();
                // Bus events do not arrive through a component UI event, so the handler asks for a
                // re-render itself.
                filterSubscription = EventbusService.Subscribe<Services.Event.Models.FilterChangedEvent>((_,__) => ApplyFilters(true));
            }
        }

        public void Dispose()
        {
            // The event bus outlives the page, so its handler is removed when the list goes.
            filterSubscription?.Dispose();
        }

        /// <summary>
        /// Sort handlers leave render false because their EventCallback already triggers a
        /// re-render after the handler returns.
        /// </summary>
        private void ApplyFilters(bool render=false)
        {
            filteredSupports = Filter.Filter(supports);
            if (render)
            {
                StateHasChanged();
            }
        }

        private async Task FetchData()
        {
            LoadingStateStore.SetLoadingState(true);
            supports = await supportService.GetSupportCompaniesAsync();

            // Distinct sends each owner id once. ToDictionary throws if the returned users contain
            // the same Id twice.
            owners = (await UserService.GetUsersAsync(supports.Select(g => g.OwnerId).Distinct())).ToDictionary(u => u.Id, u => u);
            ApplyFilters();
            LoadingStateStore.SetLoadingState(false);
            // Needed because this runs from OnAfterRenderAsync, which does not cause a re-render
            // on its own.
            StateHasChanged();
        }

        private void RowClick(DataGridRowClickEventArgs<SupportCompany> r)
        {
            NavManager.NavigateTo($"/supports/{r.Item.Id}");
        }

        private void SortByDateCreated()
        {
            // The first click sets false, and each later click flips the value. The branch that
            // yields null is never reached, so the column does not return to unsorted.
            Filter.IsDateCreatedAsc = Filter.IsDateCreatedAsc is null ? false : Filter.IsDateCreatedAsc is not null ? !Filter.IsDateCreatedAsc : null;
            // Clearing the other key keeps only one sort active at a time.
            Filter.IsNameAsc = null;
            ApplyFilters();
        }

        private void SortByName()
        {
            // Unlike the date sort, the first click here sets true, and later clicks alternate.
            Filter.IsNameAsc = Filter.IsNameAsc is null ? true : Filter.IsNameAsc is not null ? !Filter.IsNameAsc : null;
            Filter.IsDateCreatedAsc = null;
            ApplyFilters();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "support-list d-flex flex-column flex-grow-1");
            // Sequence numbers are fixed constants, which Blazor's diffing needs to match elements
            // between renders.
            builder.OpenComponent<MyDataGrid<SupportCompany>>(2);
            builder.AddComponentParameter(3, "Items", filteredSupports);
            builder.AddComponentParameter(4, "Filter", Filter);
            builder.AddComponentParameter(5, "RowClick", EventCallback.Factory.Create<DataGridRowClickEventArgs<SupportCompany>>(this, RowClick));
            // The mobile sort list is built from the same Filter values and handlers as the column
            // headers, so both views show the same sort state.
            builder.AddComponentParameter(6, "MobileSort", new List<HeaderSort>
            {
                new HeaderSort(Loc["support.companyName"], Filter.IsNameAsc, () => SortByName(), IsLoading),
                new HeaderSort(Loc["support.dateCreated"], Filter.IsDateCreatedAsc, () => SortByDateCreated(), IsLoading)
            });
            builder.AddComponentParameter(7, "LoadingMessage", Loc["common.loadingDots"].Value);
            builder.AddComponentParameter(8, "NoRecordsMessage", Loc["nosupports"].Value);
            builder.AddAttribute(9, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<MyColumn<SupportCompany>>(10);
                columns.AddComponentParameter(11, "Field", "Name");
                columns.AddComponentParameter(12, "Style", "min-width: 150px");
                columns.AddComponentParameter(13, "Accent", true);
                columns.AddAttribute(14, "HeaderTemplate", (RenderFragment<MyHeaderContext<SupportCompany>>)(context => header =>
                {
                    header.OpenComponent<MyHeader>(15);
                    header.AddComponentParameter(16, "Title", Loc["support.companyName"].Value);
                    // IsLoading is read on each render, so the headers stay disabled while a fetch
                    // is in progress.
                    header.AddComponentParameter(17, "Disabled", IsLoading);
                    header.AddComponentParameter(18, "SortAction", EventCallback.Factory.Create(this, SortByName));
                    header.AddComponentParameter(19, "Value", Filter.IsNameAsc);
                    header.AddComponentParameter(20, "Sortable", true);
                    header.CloseComponent();
                }));
                columns.CloseComponent();
                columns.AddMarkupContent(21, "\n\n            ");

                columns.OpenComponent<MyTransformableColumn<SupportCompany, DateTime>>(22);
                columns.AddComponentParameter(23, "FieldType", typeof(string));
                columns.AddComponentParameter(24, "Field", "CreationDate");
                columns.AddComponentParameter(25, "Title", Loc["support.dateCreated"].Value);
                // Shows only the date part, as a four-digit year, month and day joined by dashes,
                // with no time.
                columns.AddComponentParameter(26, "Transform", new Func<DateTime, string>(dateCreated => dateCreated.ToString("yyyy-MM-dd")));
                columns.AddAttribute(27, "HeaderTemplate", (RenderFragment<MyHeaderContext<SupportCompany>>)(context => header =>
                {
                    header.OpenComponent<MyHeader>(28);
                    header.AddComponentParameter(29, "Title", Loc["support.dateCreated"].Value);
                    header.AddComponentParameter(30, "Disabled", IsLoading);
                    header.AddComponentParameter(31, "SortAction", EventCallback.Factory.Create(this, SortByDateCreated));
                    header.AddComponentParameter(32, "Value", Filter.IsDateCreatedAsc);
                    header.AddComponentParameter(33, "Sortable", true);
                    header.CloseComponent();
                }));
                columns.CloseComponent();
                columns.AddMarkupContent(34, "\n\n            ");

                columns.OpenComponent<MyTransformableColumn<SupportCompany, Guid>>(35);
                columns.AddComponentParameter(36, "Field", "OwnerId");
                columns.AddComponentParameter(37, "Title", Loc["support.creator"].Value);
                // Owners missing from the fetched users show an empty string instead of throwing.
                columns.AddComponentParameter(38, "Transform", new Func<Guid, string>(ownerId => owners.TryGetValue(ownerId, out _) ? owners[ownerId].DisplayName : string.Empty));
                columns.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
