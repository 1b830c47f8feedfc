/*
 * Renders a three-step progress header for a creation wizard and picks the active step from the
 * end of the current URI. OnInitialized matches the URI against the steps suffixes. When one
 * matches, it rewrites the stepIcons array so the current step shows its activeIcons entry and
 * every earlier step shows one shared inline icon string. BuildRenderTree then draws an icon, a
 * localised label and connector lines from that state, and draws nothing when no suffix matched.
 * The icons and index are set only in OnInitialized, so a component instance keeps the step it
 * found when it was first initialised.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Groups
{
    public class CreationStep: SelmelixComponent
    {
        protected override void OnInitialized()
        {
            // Find returns the first suffix, in steps order, that ends the URI. With no match, the
            // fallback empty string is not in steps, so IndexOf gives -1. A URI with a query
            // string or a trailing slash, such as one ending in "users/", matches no suffix.
            var currentStepStr = steps.Find(x => NavManager.Uri.EndsWith(x)) ?? string.Empty;
            currentStep = steps.IndexOf(currentStepStr);
            // Guarding on -1 keeps InitializeIcons from indexing the icon arrays out of range.
            if (currentStep >= 0)
            {
                InitializeIcons();
            }
        }
        /// <summary>
        /// Only the current step's label gets black-step; steps before and after it both get
        /// grey-step.
        /// </summary>
        private string GetFontColor(int step)
        {
            if (currentStep == step)
            {
                return "black-step";
            }
            return "grey-step";
        }
        /// <summary>
        /// Changes stepIcons in place. For currentStep 2, index 2 becomes activeIcons[2] and
        /// indexes 0 and 1 both get the inline markup below. Steps after the current one keep their
        /// stepIcons defaults.
        /// </summary>
        private void InitializeIcons()
        {
            stepIcons[currentStep] = activeIcons[currentStep];
            for (int i = 0; i < currentStep; i++)
            {
                stepIcons[i] = "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 33 32\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M0.5 16C0.5 7.16344 7.66344 0 16.5 0C25.3366 0 32.5 7.16344 32.5 16C32.5 24.8366 25.3366 32 16.5 32C7.66344 32 0.5 24.8366 0.5 16Z\" fill=\"#B0D7E5\"/>\r\n<path d=\"M23.6788 10.4268L14.3159 21.6623L9.35535 16.56L10.3113 15.6306L14.2396 19.6711L22.6545 9.57324L23.6788 10.4268Z\" fill=\"#0E69A4\"/>\r\n</svg>\r\n";
            }
        }
        /// <summary>
        /// Sequence numbers are fixed literals spaced ten apart. Each AddStep block (sequence to
        /// sequence+8) and each AddLine block (sequence, sequence+1) therefore stays distinct and
        /// stable between renders, which Blazor's render-tree diffing relies on.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (currentStep >= 0)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "class", "step text-align-center d-flex justify-center flex-grow-1 gap-2 mt-2");
                AddStep(builder, 10, 0, "groups.groupDetails.groupInformation");
                // The first connector turns blue once the current step is past step 0, and the
                // second only on step 2. For currentStep 1 the first is blue and the second grey.
                AddLine(builder, 20, currentStep == 0 ? "grey-line" : "blue-line");
                AddStep(builder, 30, 1, "common.addUsers");
                AddLine(builder, 40, currentStep == 2 ? "blue-line" : "grey-line");
                AddStep(builder, 50, 2, "common.addDevices");
                builder.CloseElement();
            }
        }
        /// <summary>
        /// Emits an icon and then an h3 label for one step index. The step must be 0 to 2 because
        /// it indexes stepIcons directly.
        /// </summary>
        private void AddStep(RenderTreeBuilder builder, int sequence, int step, string labelKey)
        {
            builder.OpenComponent<MudIcon>(sequence);
            builder.AddAttribute(sequence + 1, "Icon", stepIcons[step]);
            builder.AddAttribute(sequence + 2, "Size", Size.Large);
            builder.AddAttribute(sequence + 3, "Class", "ml-2");
            builder.CloseComponent();
            builder.OpenComponent<MudText>(sequence + 4);
            builder.AddAttribute(sequence + 5, "Typo", Typo.h3);
            builder.AddAttribute(sequence + 6, "Class", GetFontColor(step));
            // The label text is added inside a child fragment, so sequence+8 numbers a frame
            // within that fragment rather than within the outer builder.
            builder.AddAttribute(sequence + 7, "ChildContent", (RenderFragment)(content => content.AddContent(sequence + 8, (string)Loc[labelKey])));
            builder.CloseComponent();
        }
        private static void AddLine(RenderTreeBuilder builder, int sequence, string cssClass)
        {
            builder.OpenElement(sequence, "span");
            builder.AddAttribute(sequence + 1, "class", cssClass);
            builder.CloseElement();
        }
        /// <summary>
        /// Icons for the step being shown, indexed the same way as steps.
        /// </summary>
        private readonly string[] activeIcons =
        [
"<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 32 32\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M0 16C0 7.16344 7.16344 0 16 0V0C24.8366 0 32 7.16344 32 16V16C32 24.8366 24.8366 32 16 32V32C7.16344 32 0 24.8366 0 16V16Z\" fill=\"#0E69A4\"/>\r\n<path d=\"M16.9691 10.576H17.9931V22H16.6811V12.176C15.9611 12.912 15.0651 13.424 13.9931 13.744V12.432C14.5051 12.288 15.0491 12.064 15.5931 11.744C16.1371 11.392 16.5851 11.008 16.9691 10.576Z\" fill=\"white\"/>\r\n</svg>\r\n",
"<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 32 32\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M0.5 16C0.5 7.43959 7.43959 0.5 16 0.5C24.5604 0.5 31.5 7.43959 31.5 16C31.5 24.5604 24.5604 31.5 16 31.5C7.43959 31.5 0.5 24.5604 0.5 16Z\" fill=\"#0E69A4\" stroke=\"#0E69A4\"/>\r\n<path d=\"M16.1631 10.352C17.2191 10.352 18.0831 10.656 18.7711 11.264C19.4431 11.872 19.7951 12.688 19.7951 13.68C19.7951 14.672 19.4111 15.568 18.6751 16.368C18.2751 16.784 17.4911 17.408 16.3071 18.208C14.8511 19.184 14.0191 20.064 13.8111 20.832H19.8111V22H12.1951C12.1951 20.96 12.5631 20.016 13.3311 19.168C13.7791 18.656 14.5951 17.968 15.8111 17.136C16.7071 16.496 17.2991 16.032 17.6031 15.712C18.1791 15.088 18.4831 14.4 18.4831 13.664C18.4831 12.96 18.2751 12.432 17.8591 12.048C17.4431 11.664 16.8511 11.472 16.1151 11.472C15.3311 11.472 14.7231 11.728 14.3071 12.272C13.8591 12.784 13.6191 13.552 13.6031 14.56H12.2911C12.2911 13.28 12.6591 12.256 13.3631 11.504C14.0671 10.736 15.0111 10.352 16.1631 10.352Z\" fill=\"white\"/>\r\n</svg>\r\n",
"<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 32 32\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M0 16C0 7.16344 7.16344 0 16 0V0C24.8366 0 32 7.16344 32 16V16C32 24.8366 24.8366 32 16 32V32C7.16344 32 0 24.8366 0 16V16Z\" fill=\"#0E69A4\"/>\r\n<path d=\"M16.1151 10.352C17.2031 10.352 18.0991 10.624 18.7711 11.184C19.4271 11.744 19.7631 12.496 19.7631 13.456C19.7631 14.736 19.1391 15.6 17.8911 16.016C18.5631 16.224 19.0751 16.544 19.4271 16.992C19.8111 17.44 20.0031 18 20.0031 18.672C20.0031 19.712 19.6351 20.56 18.9151 21.216C18.1791 21.888 17.2191 22.224 16.0351 22.224C14.9471 22.224 14.0671 21.936 13.3791 21.392C12.5631 20.72 12.1151 19.744 12.0191 18.464H13.3471C13.3791 19.36 13.6831 20.048 14.2431 20.512C14.7231 20.896 15.3151 21.104 16.0351 21.104C16.8511 21.104 17.5071 20.864 18.0031 20.4C18.4511 19.952 18.6911 19.392 18.6911 18.72C18.6911 18.032 18.4671 17.504 18.0191 17.12C17.5711 16.736 16.9631 16.56 16.1631 16.56H15.2351V15.536H16.1151C16.8831 15.536 17.4591 15.36 17.8591 15.024C18.2591 14.672 18.4671 14.176 18.4671 13.536C18.4671 12.896 18.2591 12.4 17.8751 12.048C17.4591 11.664 16.8671 11.488 16.1311 11.488C15.3631 11.488 14.7711 11.68 14.3391 12.096C13.8911 12.512 13.6351 13.104 13.5551 13.872H12.2591C12.3551 12.768 12.7711 11.904 13.4751 11.28C14.1471 10.656 15.0271 10.352 16.1151 10.352Z\" fill=\"white\"/>\r\n</svg>\r\n"
        ];
        /// <summary>
        /// The icons actually rendered for each step. They start as these defaults and are partly
        /// overwritten by InitializeIcons.
        /// </summary>
        private readonly string[] stepIcons =
        [
"<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 32 32\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M0 16C0 7.16344 7.16344 0 16 0V0C24.8366 0 32 7.16344 32 16V16C32 24.8366 24.8366 32 16 32V32C7.16344 32 0 24.8366 0 16V16Z\" fill=\"#0E69A4\"/>\r\n<path d=\"M16.9691 10.576H17.9931V22H16.6811V12.176C15.9611 12.912 15.0651 13.424 13.9931 13.744V12.432C14.5051 12.288 15.0491 12.064 15.5931 11.744C16.1371 11.392 16.5851 11.008 16.9691 10.576Z\" fill=\"white\"/>\r\n</svg>\r\n",
"<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 32 32\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M16 31.5C7.43959 31.5 0.5 24.5604 0.5 16C0.5 7.43959 7.43959 0.5 16 0.5C24.5604 0.5 31.5 7.43959 31.5 16C31.5 24.5604 24.5604 31.5 16 31.5Z\" fill=\"#E0E0E0\" stroke=\"#E0E0E0\"/>\r\n<path d=\"M16.1631 10.352C17.2191 10.352 18.0831 10.656 18.7711 11.264C19.4431 11.872 19.7951 12.688 19.7951 13.68C19.7951 14.672 19.4111 15.568 18.6751 16.368C18.2751 16.784 17.4911 17.408 16.3071 18.208C14.8511 19.184 14.0191 20.064 13.8111 20.832H19.8111V22H12.1951C12.1951 20.96 12.5631 20.016 13.3311 19.168C13.7791 18.656 14.5951 17.968 15.8111 17.136C16.7071 16.496 17.2991 16.032 17.6031 15.712C18.1791 15.088 18.4831 14.4 18.4831 13.664C18.4831 12.96 18.2751 12.432 17.8591 12.048C17.4431 11.664 16.8511 11.472 16.1151 11.472C15.3311 11.472 14.7231 11.728 14.3071 12.272C13.8591 12.784 13.6191 13.552 13.6031 14.56H12.2911C12.2911 13.28 12.6591 12.256 13.3631 11.504C14.0671 10.736 15.0111 10.352 16.1631 10.352Z\" fill=\"#777A7F\"/>\r\n</svg>\r\n",
"<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 32 32\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M0 16C0 7.16344 7.16344 0 16 0C24.8366 0 32 7.16344 32 16C32 24.8366 24.8366 32 16 32C7.16344 32 0 24.8366 0 16Z\" fill=\"#E0E0E0\"/>\r\n<path d=\"M16.1151 10.352C17.2031 10.352 18.0991 10.624 18.7711 11.184C19.4271 11.744 19.7631 12.496 19.7631 13.456C19.7631 14.736 19.1391 15.6 17.8911 16.016C18.5631 16.224 19.0751 16.544 19.4271 16.992C19.8111 17.44 20.0031 18 20.0031 18.672C20.0031 19.712 19.6351 20.56 18.9151 21.216C18.1791 21.888 17.2191 22.224 16.0351 22.224C14.9471 22.224 14.0671 21.936 13.3791 21.392C12.5631 20.72 12.1151 19.744 12.0191 18.464H13.3471C13.3791 19.36 13.6831 20.048 14.2431 20.512C14.7231 20.896 15.3151 21.104 16.0351 21.104C16.8511 21.104 17.5071 20.864 18.0031 20.4C18.4511 19.952 18.6911 19.392 18.6911 18.72C18.6911 18.032 18.4671 17.504 18.0191 17.12C17.5711 16.736 16.9631 16.56 16.1631 16.56H15.2351V15.536H16.1151C16.8831 15.536 17.4591 15.36 17.8591 15.024C18.2591 14.672 18.4671 14.176 18.4671 13.536C18.4671 12.896 18.2591 12.4 17.8751 12.048C17.4591 11.664 16.8671 11.488 16.1311 11.488C15.3631 11.488 14.7711 11.68 14.3391 12.096C13.8911 12.512 13.6351 13.104 13.5551 13.872H12.2591C12.3551 12.768 12.7711 11.904 13.4751 11.28C14.1471 10.656 15.0271 10.352 16.1151 10.352Z\" fill=\"#777A7F\"/>\r\n</svg>\r\n"
        ];
        /// <summary>
        /// URI suffixes whose order defines step indexes 0 to 2. This list must stay aligned with
        /// both icon arrays and the three AddStep calls.
        /// </summary>
        private readonly List<string> steps = ["create", "users", "devices"];
        /// <summary>
        /// -1 means no step matched, so BuildRenderTree renders nothing.
        /// </summary>
        private int currentStep = -1;
    }
}
