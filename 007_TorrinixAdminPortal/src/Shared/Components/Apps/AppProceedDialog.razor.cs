/*
 * Shows a confirmation dialog for an application action such as install, update or uninstall,
 * built entirely from the parameters object available through the base dialog. BuildRenderTree
 * lays out an icon, a localized title and a subtitle, reading Icon and GetSubTitle while it
 * renders, so both are recomputed from the parameters on every render. A confirm button is added
 * only when both requirement flags are true. Clicking it runs Confirm, which closes the dialog
 * with an Ok result whose data is the string "confirm", for the code that opened the dialog to
 * inspect.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Torrinix.AdminPortal.Models.DialogParameters;
using Torrinix.AdminPortal.Shared.Components.Dialogs;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Apps
{
    /// <summary>
    /// DialogParameters, MudDialog and Loc are not declared in this class; here they serve as the
    /// action parameters, the dialog instance to close, and a string lookup indexed by key.
    /// </summary>
    public class AppProceedDialog : SelmelixDialog<AppDialogParameters>
    {
        private string Icon
        {
            get
            {
                // Uninstall selects the first inline SVG markup, and every other action value
                // selects the second. The chosen string is handed to MudIcon as its Icon
                // parameter.
                return DialogParameters.Action == ApplicationAction.Uninstall ? @"<svg width=""76"" height=""75"" viewBox=""0 0 76 75"" fill=""none"" xmlns=""http://www.w3.org/2000/svg"">
<path d=""M58.1386 40.5981C48.6679 40.5981 40.959 48.3071 40.959 57.7778C40.959 67.2484 48.6679 74.9574 58.1386 74.9574C67.6092 74.9574 75.3182 67.2484 75.3182 57.7778C75.3182 48.3071 67.6092 40.5981 58.1386 40.5981ZM58.1386 71.8338C50.389 71.8338 44.0826 65.5273 44.0826 57.7778C44.0826 50.0282 50.389 43.7217 58.1386 43.7217C65.8882 43.7217 72.1946 50.0282 72.1946 57.7778C72.1946 65.5273 65.8882 71.8338 58.1386 71.8338Z"" fill=""black""/>
<path d=""M64.3858 56.2158H51.8915C51.0294 56.2158 50.3297 56.9155 50.3297 57.7776C50.3297 58.6397 51.0294 59.3394 51.8915 59.3394H64.3858C65.2479 59.3394 65.9475 58.6397 65.9475 57.7776C65.9475 56.9155 65.2479 56.2158 64.3858 56.2158Z"" fill=""black""/>
<path d=""M36.2737 65.5866H8.16158C5.57839 65.5866 3.47623 63.4844 3.47623 60.9012V15.6095H65.9475V37.4745C65.9475 38.3366 66.6472 39.0363 67.5093 39.0363C68.3714 39.0363 69.0711 38.3366 69.0711 37.4745V7.80061C69.0711 3.49322 65.5696 -0.00830078 61.2622 -0.00830078H8.16158C3.85418 -0.00830078 0.352661 3.49322 0.352661 7.80061V60.9012C0.352661 65.2086 3.85418 68.7101 8.16158 68.7101H36.2737C37.1358 68.7101 37.8354 68.0105 37.8354 67.1484C37.8354 66.2863 37.1358 65.5866 36.2737 65.5866ZM8.16158 3.11526H61.2622C63.8454 3.11526 65.9475 5.21742 65.9475 7.80061V12.486H3.47623V7.80061C3.47623 5.21742 5.57839 3.11526 8.16158 3.11526Z"" fill=""black""/>
</svg>
" : @"<svg width=""76"" height=""84"" viewBox=""0 0 76 84"" fill=""none"" xmlns=""http://www.w3.org/2000/svg"">
<path d=""M52.1301 67.7468C52.1301 66.9574 52.7701 66.3174 53.5596 66.3174H59.2774C60.0669 66.3174 60.7069 66.9574 60.7069 67.7468C60.7069 68.5363 60.0669 69.1763 59.2774 69.1763H53.5596C52.7701 69.1763 52.1301 68.5363 52.1301 67.7468Z"" fill=""black"" stroke=""#1C262F"" stroke-width=""3""/>
<path fill-rule=""evenodd"" clip-rule=""evenodd"" d=""M4.95804 6.28007C4.95804 5.49061 5.59803 4.85062 6.3875 4.85062H20.6821C21.4716 4.85062 22.1115 4.21062 22.1115 3.42116C22.1115 2.6317 21.4716 1.9917 20.6821 1.9917H6.3875C4.0191 1.9917 2.09912 3.91168 2.09912 6.28007V77.753C2.09912 80.1214 4.0191 82.0414 6.3875 82.0414H69.2836C71.6521 82.0414 73.572 80.1214 73.572 77.753V6.28007C73.572 3.91168 71.6521 1.9917 69.2836 1.9917H54.9891C54.1996 1.9917 53.5596 2.6317 53.5596 3.42116C53.5596 4.21062 54.1996 4.85062 54.9891 4.85062H69.2836C70.0731 4.85062 70.7131 5.49061 70.7131 6.28007V52.2667C70.266 52.1088 69.7848 52.0227 69.2836 52.0227H6.3875C5.88628 52.0227 5.40514 52.1088 4.95804 52.2667V6.28007ZM4.95804 56.3111V77.753C4.95804 78.5425 5.59803 79.1824 6.3875 79.1824H69.2836C70.0731 79.1824 70.7131 78.5425 70.7131 77.753V56.3111C70.7131 55.5216 70.0731 54.8816 69.2836 54.8816H6.3875C5.59803 54.8816 4.95804 55.5216 4.95804 56.3111Z"" fill=""black"" stroke=""#1C262F"" stroke-width=""3""/>
<path d=""M36.8859 42.7361C37.4274 43.2175 38.2436 43.2175 38.7853 42.7361L51.6504 31.3004C52.2405 30.776 52.2935 29.8724 51.769 29.2823C51.2446 28.6922 50.341 28.6392 49.7509 29.1637L39.265 38.4845L39.265 7.36071C39.265 6.57122 38.625 5.93125 37.8355 5.93125C37.046 5.93125 36.4061 6.57122 36.4061 7.36071L36.4061 38.4845L25.9201 29.1637C25.33 28.6392 24.4265 28.6924 23.902 29.2823C23.3776 29.8724 23.4307 30.7759 24.0207 31.3004L36.8859 42.7361Z"" fill=""black"" stroke=""#1C262F"" stroke-width=""3""/>
</svg>
";
            }
        }
        private void Confirm()
        {
            // The Ok result marks the dialog as confirmed rather than cancelled, and its data is
            // the literal "confirm".
            MudDialog.Close(DialogResult.Ok("confirm"));
        }

        /// <summary>
        /// Checks run in a fixed order and the first match wins. For example, an Update whose model
        /// and app requirements both fail returns the model-requirement text, not the list of
        /// software requirements.
        /// </summary>
        private string GetSubTitle()
        {
            if (DialogParameters.Action == ApplicationAction.Install || DialogParameters.Action == ApplicationAction.Update)
            {
                // The model check comes before the app check, so a failed model requirement hides
                // any software-requirement message for Install and Update.
                if (!DialogParameters.MeetModelRequirement)
                {
                    return Loc["app.install.modelRequirement"];
                }
            }

            if (DialogParameters.Action == ApplicationAction.Install || DialogParameters.Action == ApplicationAction.Update)
            {
                // When AppSelected is null, this branch is skipped even if the app requirement
                // fails. With requirements ["A", "B"], the subtitle is the localized prefix
                // followed by "A, B".
                if (!DialogParameters.MeetAppRequirement && DialogParameters.AppSelected != null)
                {
                    return $"{Loc["app.install.requirement"]}{string.Join(", ", DialogParameters.AppSelected.LatestVersion.SoftwareRequirements)}";
                }
            }

            // For Uninstall, a failed app requirement shows the dependency text in place of the
            // normal uninstall subtitle.
            if (DialogParameters.Action == ApplicationAction.Uninstall && !DialogParameters.MeetAppRequirement)
            {
                return Loc["app.uninstall.dependency"];
            }

            if (DialogParameters.Action == ApplicationAction.Uninstall && DialogParameters.MeetAppRequirement)
            {
                return Loc["app.uninstall.subtitle"];
            }

            if (DialogParameters.Action == ApplicationAction.Update && DialogParameters.MeetAppRequirement)
            {
                return Loc["app.update.subtitle"];
            }

            // Reached by an Install that meets every requirement, and by an Install or Update
            // whose app requirement fails while AppSelected is null.
            return string.Empty;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The integer arguments are sequence numbers that Blazor uses to diff render trees.
            // Each is a fixed literal and unique within this method, so a new frame needs its own
            // unused number rather than a renumbering of the existing ones.
            builder.OpenComponent<MudDialog>(0);
            builder.AddComponentParameter(1, "Class", "dialog-app");
            builder.AddComponentParameter(2, "ActionsClass", "mb-7");
            builder.AddAttribute(3, "DialogContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudContainer>(4);
                content.AddComponentParameter(5, "Class", "dialog-content");
                content.AddAttribute(6, "ChildContent", (RenderFragment)(container =>
                {
                    container.OpenComponent<MudIcon>(7);
                    container.AddComponentParameter(8, "Icon", Icon);
                    // This ViewBox is passed no matter which markup Icon returned.
                    container.AddComponentParameter(9, "ViewBox", "0 0 76 84");
                    container.AddComponentParameter(10, "Class", "dialog-app-image");
                    container.CloseComponent();
                    container.AddMarkupContent(11, "\n\n\t\t\t");
                    container.OpenComponent<MudText>(12);
                    container.AddComponentParameter(13, "Class", "dialog-app-title dialog-title-text");
                    container.AddComponentParameter(14, "Typo", Typo.h1);
                    container.AddAttribute(15, "ChildContent", (RenderFragment)(title =>
                    {
                        // The title key is built from the enum name in lower case; for example,
                        // Uninstall looks up "common.uninstall".
                        title.AddContent(16, (string)Loc["common." + DialogParameters.Action.ToString().ToLower()]);
                    }));
                    container.CloseComponent();
                    container.AddMarkupContent(17, "\n\t\t\t");
                    container.OpenComponent<MudText>(18);
                    container.AddComponentParameter(19, "Class", "dialog-subtitle1-text dialog-app-subtitle");
                    container.AddComponentParameter(20, "Typo", Typo.h3);
                    container.AddAttribute(21, "ChildContent", (RenderFragment)(subtitle =>
                    {
                        // Evaluated each time the fragment renders, so the subtitle follows the
                        // current parameter values.
                        subtitle.AddContent(22, GetSubTitle());
                    }));
                    container.CloseComponent();
                }));
                content.CloseComponent();
            }));
            builder.AddAttribute(23, "DialogActions", (RenderFragment)(actions =>
            {
                // When either flag is false, the actions fragment renders nothing and the dialog
                // offers no confirm button. This includes an Uninstall whose model flag is false.
                if (DialogParameters.MeetAppRequirement && DialogParameters.MeetModelRequirement)
                {
                    actions.OpenComponent<MudButton>(24);
                    actions.AddComponentParameter(25, "Variant", Variant.Filled);
                    actions.AddComponentParameter(26, "Class", "dialog-app-confirm mr-3");
                    // Passing this as the receiver makes the component re-render after the click
                    // handler runs.
                    actions.AddComponentParameter(27, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
                    actions.AddAttribute(28, "ChildContent", (RenderFragment)(button =>
                    {
                        button.AddContent(29, (string)Loc["confirm"]);
                    }));
                    actions.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
    }
}
