/*
 * Shows a bell button that opens, for authorized users only, a menu of firmware and support
 * notifications grouped by day, with the newest day first. On initialization it loads recent
 * history from browser storage. After the first render it subscribes to the subscription service's
 * firmware and support events, and Dispose removes those handlers. Each event maps its payload to
 * a UI message, puts it at the top of today's list and saves the whole history back to storage in
 * the background. It also raises a flag that shows a badge dot and plays a sound until the bell is
 * clicked.
 */
using AutoMapper;
using Torrinix.AdminPortal.Models.Notification;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Subscription;
using Torrinix.AdminPortal.Utils;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace Torrinix.AdminPortal.Shared.Components.Notifications
{
    /// <summary>
    /// Handlers are attached in OnAfterRender and removed in Dispose, so the renderer must dispose
    /// the component when it is removed, or the service keeps calling into it.
    /// </summary>
    public class NotificationButton : SelmelixComponent, IDisposable
    {
        //################################################################
        //
        // Private Fields
        //
        //################################################################
        #region Private Fields

        private const string CssScope = "b-m8pylx032k";

        private const string BellIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M12 22c1.1 0 2-.9 2-2h-4c0 1.1.9 2 2 2zm6-6v-5c0-3.07-1.63-5.64-4.5-6.32V4c0-.83-.67-1.5-1.5-1.5s-1.5.67-1.5 1.5v.68C7.64 5.36 6 7.92 6 11v5l-2 2v1h16v-1l-2-2zm-2 1H8v-6c0-2.48 1.51-4.5 4-4.5s4 2.02 4 4.5v6z\"/>";

        [Inject] protected IMapper Mapper { get; set; }
        [Inject] NavigationManager NavigationManager { get; set; }
        [Inject] ISubscriptionService SubscriptionService { get; set; }

        /// <summary>
        /// Makes Dispose run its unsubscription at most once.
        /// </summary>
        bool disposed;
        /// <summary>
        /// Drives both the badge dot and the presence of the audio element. NotifyNewNotification
        /// sets it and ToggleNotification clears it.
        /// </summary>
        bool hasNewNotification;

        /// <summary>
        /// Keys are day values built from DateTime.Today, so one key holds all entries of one day.
        /// The reversed comparer sorts days newest first, which is the order BuildPopover renders
        /// and SaveNotificationHistoryAsync writes.
        /// </summary>
        SortedDictionary<DateTime, List<NotificationUIMessage>> notifications =
            new(Comparer<DateTime>.Create((x, y) => y.CompareTo(x)));

        #endregion Private Fields

        //################################################################
        //
        // Public Methods
        //
        //################################################################
        #region Public Methods

        public void AddFirmwareNotification(SubscriptionInfoFirmware firmwareNotification)
        {
            // Must come before InsertNewNotification, whose indexer on today's key would throw if
            // the key were missing.
            InitializeTodayNotifications();

            // The flag and the info event below still fire when the mapper returns null, even
            // though InsertNewNotification then stores nothing.
            var notification = Mapper.Map<SubscriptionInfoFirmware, NotificationFirmwareUIMessage>(firmwareNotification);

            InsertNewNotification(notification);
            NotifyNewNotification();

            // The firmware subscription for this actor is disposed only when the status counts as
            // completed and the actor id does not occur anywhere in the current URI, compared
            // case-insensitively.
            if ((NavigationManager.Uri.IndexOf(firmwareNotification.ActorId.ToString(), StringComparison.OrdinalIgnoreCase) < 0) &&
                firmwareNotification.FirmwareStatusResult.IsCompletedStatus())
            {
                // Fire-and-forget: the event handler returns without waiting for the service call.
                _ = Task.Run(async () =>
                {
                    await SubscriptionService.DisposeFirmwareUpdateAsync(firmwareNotification.ActorId);
                });
            }
        }

        public void AddSupportNotification(SubscriptionInfoSupport supportNotification)
        {
            InitializeTodayNotifications();

            var notification = Mapper.Map<SubscriptionInfoSupport, NotificationSupportUIMessage>(supportNotification);

            InsertNewNotification(notification);
            NotifyNewNotification();

            // Unlike firmware, the support subscription is disposed after every support
            // notification, with no URI or status check.
            _ = Task.Run(async () =>
            {
                await SubscriptionService.DisposeSupportAsync(supportNotification.ActorId);
            });
        }

        public virtual void Dispose()
        {
            if (disposed)
            {
                return;
            }

            // Matches the null check used when subscribing in OnAfterRender.
            if (SubscriptionService != null)
            {
                SubscriptionService.OnFirmwareNotificationUpdated -= AddFirmwareNotification;
                SubscriptionService.OnSupportNotificationUpdated -= AddSupportNotification;
            }

            disposed = true;
        }

        #endregion Public Methods

        //################################################################
        //
        // Overrides
        //
        //################################################################
        #region Overrides

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "notification-button");
            builder.AddAttribute(2, CssScope);
            builder.OpenComponent<AuthorizeView>(3);
            // The authentication context is ignored. AuthorizeView renders this fragment only for
            // authorized users, so unauthenticated users see just the empty span.
            builder.AddAttribute(4, "Authorized", (RenderFragment<AuthenticationState>)(context => BuildAuthorizedContent));
            builder.CloseComponent();
            builder.CloseElement();
        }

        protected override void OnAfterRender(bool firstRender)
        {
            // firstRender is true only once, so each handler is attached a single time per
            // component instance.
            if (firstRender && (SubscriptionService != null))
            {
                // Notify us if there is a new notification for firmware or support
                SubscriptionService.OnFirmwareNotificationUpdated += AddFirmwareNotification;
                SubscriptionService.OnSupportNotificationUpdated += AddSupportNotification;
            }
        }

        protected async override Task OnInitializedAsync()
        {
            // Any failure while reading is swallowed and the component starts with an empty
            // dictionary. This includes bad JSON and a stored value with no ';'.
            try
            {
                var notificationHistory = await ReadHistoryFromBrowserStorageAsync();

                // An empty result keeps the existing dictionary, which uses the same descending
                // comparer.
                if (notificationHistory.Count > 0)
                {
                    notifications = notificationHistory;
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion Overrides

        //################################################################
        //
        // Rendering
        //
        //################################################################
        #region Rendering

        private void BuildAuthorizedContent(RenderTreeBuilder builder)
        {
            if (hasNewNotification)
            {
                // The audio element exists only while the flag is true. It is placed off screen
                // and plays on its own when inserted; clearing the flag and re-rendering removes
                // it again.
                builder.AddMarkupContent(0, "<audio style=\"position: fixed; top: -100px;\" autoplay controls b-m8pylx032k><source src=\"sounds/notification.mp3\" b-m8pylx032k></audio>");
            }

            builder.OpenComponent<MudBadge>(1);
            builder.AddAttribute(2, "Color", Color.Warning);
            builder.AddAttribute(3, "Dot", true);
            builder.AddAttribute(4, "Overlap", true);
            // The dot shows while the flag is set. The menu is the badge's child content, so it
            // renders whether or not the dot is visible.
            builder.AddAttribute(5, "Visible", hasNewNotification);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)BuildMenu);
            builder.CloseComponent();
        }

        private void BuildMenu(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudMenu>(0);
            builder.AddAttribute(1, "Color", Color.Dark);
            builder.AddAttribute(2, "AnchorOrigin", Origin.BottomLeft);
            builder.AddAttribute(3, "TransformOrigin", Origin.TopRight);
            builder.AddAttribute(4, "ActivatorContent", (RenderFragment)BuildMenuActivator);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)BuildPopover);
            builder.CloseComponent();
        }

        private void BuildMenuActivator(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudButton>(0);
            // The callback is bound to this component, so after ToggleNotification runs the
            // component re-renders, which hides the dot and drops the audio element.
            builder.AddAttribute(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, (Action)ToggleNotification));
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(iconBuilder =>
            {
                iconBuilder.OpenComponent<MudIcon>(0);
                iconBuilder.AddAttribute(1, "Icon", BellIcon);
                iconBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildPopover(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "notification-popover");
            builder.AddAttribute(2, CssScope);

            builder.OpenComponent<MudText>(3);
            builder.AddAttribute(4, "Class", "ma-4");
            builder.AddAttribute(5, "Typo", Typo.h2);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, Loc["notifications"].Value)));
            builder.CloseComponent();

            // An empty dictionary shows the "no notification" text instead of day cards.
            if (notifications.Count == 0)
            {
                builder.OpenComponent<MudText>(7);
                builder.AddAttribute(8, "Class", "ma-4");
                builder.AddAttribute(9, "Typo", Typo.body2);
                builder.AddAttribute(10, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, Loc["nonotification"].Value)));
                builder.CloseComponent();
            }
            else
            {
                foreach (var notifs in notifications)
                {
                    // Copied into a local so each card's render fragment holds its own day list.
                    var dayNotifications = notifs.Value;

                    builder.OpenComponent<MudCard>(11);
                    builder.AddAttribute(12, "Style", "box-shadow: none");
                    builder.AddAttribute(13, "ChildContent", (RenderFragment)(cardBuilder => BuildDayCard(cardBuilder, dayNotifications)));
                    builder.CloseComponent();
                }
            }

            builder.CloseElement();
        }

        private void BuildDayCard(RenderTreeBuilder builder, List<NotificationUIMessage> dayNotifications)
        {
            builder.OpenComponent<MudCardHeader>(0);
            builder.AddAttribute(1, "Style", "background-color: #f9f9fe");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(headerBuilder =>
            {
                // The day kind is read from the first entry, so the list must hold at least one
                // notification. ReadHistoryFromBrowserStorageAsync only creates a day when it adds
                // an entry to it.
                var firstNotification = dayNotifications.First();

                if (firstNotification.DayType == DayType.TODAY)
                {
                    headerBuilder.AddContent(0, Loc["today"].Value);
                }
                else if (firstNotification.DayType == DayType.YESTERDAY)
                {
                    headerBuilder.AddContent(1, Loc["yesterday"].Value);
                }
                else
                {
                    // Older days show the day number, abbreviated month and four-digit year,
                    // formatted with the current culture.
                    headerBuilder.AddContent(2, firstNotification.DateTime.ToString("d MMM yyyy"));
                }
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudCardContent>(3);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(contentBuilder =>
            {
                foreach (var notification in dayNotifications)
                {
                    // The two checks are independent. An entry of any other subclass renders no
                    // content but can still be followed by a divider.
                    if (notification is NotificationFirmwareUIMessage firmwareNotification)
                    {
                        contentBuilder.OpenComponent<NotificationCardContentFirmware>(0);
                        contentBuilder.AddAttribute(1, "Notification", firmwareNotification);
                        contentBuilder.CloseComponent();
                    }

                    if (notification is NotificationSupportUIMessage supportNotification)
                    {
                        contentBuilder.OpenComponent<NotificationCardContentSupport>(2);
                        contentBuilder.AddAttribute(3, "Notification", supportNotification);
                        contentBuilder.CloseComponent();
                    }

                    // Compared by reference with the last entry, so a divider separates entries
                    // but none follows the final one.
                    if (!ReferenceEquals(notification, dayNotifications.Last()))
                    {
                        contentBuilder.OpenComponent<MudDivider>(4);
                        contentBuilder.AddAttribute(5, "Class", "mt-4 mb-4");
                        contentBuilder.CloseComponent();
                    }
                }
            }));
            builder.CloseComponent();
        }

        #endregion Rendering

        //################################################################
        //
        // Private Methods
        //
        //################################################################
        #region Private Methods

        /// <summary>
        /// Extraction d'une notification à partir d'une KeyValuePair.
        /// </summary>
        private NotificationUIMessage GetNotification(KeyValuePair<DateTime, string> history)
        {
            // Stored value format is "TypeName;Json". Only the first ';' separates the parts, so
            // the JSON is kept whole even when it contains ';'.
            var notificationType = history.Value.Split(';', 2)[0];
            // A value with no ';' makes this index throw. The exception passes up through
            // ReadHistoryFromBrowserStorageAsync to the catch in OnInitializedAsync, and the whole
            // history is dropped.
            var notification = history.Value.Split(';', 2)[1];

            // These names match GetType().Name as written by SaveNotificationHistoryAsync, so
            // renaming a message class makes its stored entries unreadable.
            if (notificationType == nameof(NotificationFirmwareUIMessage))
            {
                return JsonSerializer.Deserialize<NotificationFirmwareUIMessage>(notification);
            }
            else if (notificationType == nameof(NotificationSupportUIMessage))
            {
                return JsonSerializer.Deserialize<NotificationSupportUIMessage>(notification);
            }
            else
            {
                // Unknown type names give null, and the caller skips them.
                return null;
            }
        }

        private void InitializeTodayNotifications()
        {
            if (!notifications.ContainsKey(DateTime.Today))
            {
                notifications.Add(DateTime.Today, new List<NotificationUIMessage>());
            }
        }

        private void InsertNewNotification(NotificationUIMessage notification)
        {
            if (notification != null)
            {
                // Index 0 keeps the newest entry first within the day.
                notifications[DateTime.Today].Insert(0, notification);
                // Every insertion rewrites the full history in the background; the handler does
                // not wait for it.
                _ = Task.Run(async () =>
                {
                    await SaveNotificationHistoryAsync();
                });
            }
        }

        private void NotifyNewNotification()
        {
            // Publishes a localized info event that is marked not to be sent to Application
            // Insights.
            EventbusService.Publish(new InfoEvent
            {
                Message = Loc["notificationReceived"],
                SendToAppInsights = false
            });

            // Set before StateHasChanged so the re-render shows the dot and plays the sound. The notice comes on the
            // notification stream's thread, so the redraw goes through the renderer's dispatcher.
            hasNewNotification = true;
            InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Lecture du local storage pour récupérer les notifications.
        /// </summary>
        private async Task<SortedDictionary<DateTime, List<NotificationUIMessage>>> ReadHistoryFromBrowserStorageAsync()
        {
            // Lecture du local storage
            var notificationHistoryJsonDecoded = await ReadFromBrowserStorageAsync("torrinix.notificationHistory");

            List<KeyValuePair<DateTime, string>> deserializedNotificationHistoryList = null;

            // Uses the same newest-first comparer as the field it may replace.
            var history = new SortedDictionary<DateTime, List<NotificationUIMessage>>(Comparer<DateTime>.Create((x, y) => y.CompareTo(x)));

            if (!string.IsNullOrEmpty(notificationHistoryJsonDecoded))
            {
                // The stored format is a flat JSON list of day and "TypeName;Json" pairs.
                deserializedNotificationHistoryList = JsonSerializer.Deserialize<List<KeyValuePair<DateTime, string>>>(notificationHistoryJsonDecoded);
            }

            // déserialisation des données
            if (deserializedNotificationHistoryList != null)
            {
                foreach (var notification in deserializedNotificationHistoryList)
                {
                    // Keys are midnight values, and the comparison is strict. If today is day D,
                    // the cutoff is D minus 7, so keys D-6 through D pass and D-7 is dropped:
                    // seven days in all. Older days then disappear from storage at the next save.
                    if (notification.Key > DateTime.Today.AddDays(-7))
                    {
                        var extractedNotification = GetNotification(notification);

                        // A day key is created only for a readable entry, so no day ends up with
                        // an empty list.
                        if (!history.ContainsKey(notification.Key) && (extractedNotification != null))
                        {
                            history.Add(notification.Key, new List<NotificationUIMessage>());
                        }

                        if (extractedNotification != null)
                        {
                            history[notification.Key].Add(extractedNotification);
                        }
                    }
                }
            }

            return history;
        }

        /// <summary>
        /// Enregistrement de la notification dans le local storage.
        /// </summary>
        private async Task SaveNotificationHistoryAsync()
        {
            // Each notification becomes its own pair, so a day with three entries repeats its key
            // three times. Entries are written newest day first, and newest first within each day,
            // which ReadHistoryFromBrowserStorageAsync reproduces.
            var serializableHistory = new List<KeyValuePair<DateTime, string>>();

            foreach (var notifs in notifications)
            {
                foreach (var encapsulatedNotification in notifs.Value)
                {
                    // Serializing as object makes System.Text.Json write the runtime type's
                    // properties rather than only the base class's. The type name prefix lets
                    // GetNotification pick the type to deserialize into.
                    string serializedNotification = encapsulatedNotification.GetType().Name
                        + ";"
                        + JsonSerializer.Serialize<object>(encapsulatedNotification);
                    serializableHistory.Add(new(notifs.Key, serializedNotification));
                }
            }

            var serializedHistory = JsonSerializer.Serialize(serializableHistory);
            // Uses the same storage key that ReadHistoryFromBrowserStorageAsync reads.
            await SaveToBrowserStorageAsync("torrinix.notificationHistory", serializedHistory);
        }

        /// <summary>
        /// Reset de l'indicateur de nouvelle notification.
        /// </summary>
        private void ToggleNotification()
        {
            // Only ever clears the flag; NotifyNewNotification is the only place that sets it.
            if (hasNewNotification)
            {
                hasNewNotification = false;
            }
        }

        #endregion Private Methods
    }
}
