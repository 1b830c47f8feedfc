/*
 * Renders a MudBlazor terms-of-service dialog entirely from C# through a RenderTreeBuilder, with a
 * title row, a content stack and an action row. The user must tick an agreement checkbox before
 * the accept button is enabled. Accepting shows a busy state, waits, asks UserService to update
 * the profile and closes the dialog only if that call reports success. The close button and the
 * cancel button both sign the user out rather than dismissing the dialog. The two private flags,
 * accepted and isUpdating, are shared by every render fragment and drive which controls are
 * enabled.
 */
using Torrinix.AdminPortal.Models.DialogParameters;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.JSInterop;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Dialogs;

/// <summary>
/// Gets the services and values it uses (UserService, MudDialog, NavManager, JsRuntime, Loc and a
/// typed DialogParameters with IsDesktopView) from SelmelixDialog, closed over
/// TermsAndConditionsDialogParameters.
/// </summary>
public class TermsAndConditionsDialog : SelmelixDialog<TermsAndConditionsDialogParameters>
{
    /// <summary>
    /// Full svg markup for the brand mark shown in the title row; its viewBox must match the
    /// ViewBox parameter passed alongside it in BuildTitle.
    /// </summary>
    private const string LogoIcon = "<svg width=\"75\" height=\"54\" viewBox=\"0 0 75 54\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M14.1316 53.2522C13.4413 53.2526 12.7577 53.1172 12.1198 52.8535C11.4664 52.5865 10.8726 52.1924 10.3727 51.6943C9.84209 51.1632 9.42141 50.5327 9.13471 49.8389C8.82528 49.1086 8.67029 48.272 8.66975 47.3292V47.2843C8.65606 46.4291 8.81417 45.5798 9.13471 44.7868C9.4185 44.0874 9.83943 43.4519 10.3727 42.9176C10.8738 42.4183 11.4668 42.0205 12.1189 41.7461C12.7552 41.4759 13.4395 41.337 14.1308 41.3376C14.6246 41.3325 15.1165 41.3994 15.591 41.5361C16.0104 41.6592 16.4116 41.8375 16.784 42.0663C17.1344 42.2852 17.4573 42.5452 17.7458 42.8408C18.0265 43.1276 18.2819 43.4381 18.509 43.7689V36.8705H20.212V53.0088H18.5099V50.7098C18.271 51.0518 18.0089 51.3769 17.7254 51.6828C17.4376 51.9919 17.1146 52.2661 16.7628 52.4998C16.3981 52.7413 15.9997 52.9274 15.5804 53.0521C15.11 53.1899 14.6217 53.2574 14.1316 53.2522ZM14.4421 51.7269C14.9709 51.7276 15.4941 51.6183 15.9783 51.4059C16.4741 51.191 16.9242 50.8835 17.3046 50.4999C17.702 50.0992 18.0176 49.625 18.2337 49.1037C18.4677 48.5337 18.5841 47.9224 18.576 47.3064V47.2631C18.5848 46.6454 18.4683 46.0323 18.2337 45.4608C18.0185 44.9434 17.7027 44.4738 17.3046 44.0793C16.9219 43.7003 16.4722 43.3956 15.9783 43.1807C15.4938 42.9694 14.9708 42.8603 14.4421 42.8604C13.9041 42.8557 13.3704 42.9571 12.8715 43.1586C12.3909 43.3533 11.957 43.6476 11.5984 44.0222C11.2226 44.4215 10.9296 44.8913 10.7363 45.4045C10.5136 45.9978 10.4047 46.6278 10.4152 47.2614V47.3064C10.4059 47.9327 10.5149 48.5552 10.7363 49.1413C10.9324 49.659 11.2293 50.1328 11.6099 50.535C11.9724 50.9141 12.4087 51.2149 12.892 51.419C13.3824 51.6257 13.9098 51.7305 14.4421 51.7269Z\" fill=\"black\"/>\r\n<path d=\"M29.1672 53.2739C28.3649 53.2818 27.5701 53.1197 26.835 52.7985C25.4287 52.1889 24.3201 51.0488 23.7503 49.6262C23.4549 48.9036 23.3047 48.1299 23.3082 47.3493V47.306C23.3006 45.7429 23.899 44.2376 24.9776 43.106C25.5059 42.5573 26.137 42.1179 26.835 41.8127C27.5701 41.4912 28.3649 41.3289 29.1672 41.3365C29.6652 41.3314 30.1623 41.3832 30.6486 41.4909C31.0693 41.5862 31.4771 41.731 31.8637 41.9222C32.2252 42.1027 32.5661 42.3218 32.8803 42.5758C33.1848 42.8215 33.4731 43.0868 33.7432 43.3699L32.6147 44.5635C32.1696 44.1003 31.6706 43.6922 31.1283 43.3478C30.5901 43.0091 29.9304 42.8397 29.1492 42.8397C28.592 42.8356 28.0405 42.9523 27.5329 43.182C27.0385 43.4037 26.5938 43.7227 26.2254 44.1199C25.8503 44.5279 25.5573 45.0045 25.3625 45.5234C25.1536 46.0782 25.0489 46.6667 25.0536 47.2594V47.306C25.0487 47.8997 25.1571 48.489 25.3731 49.0421C25.5776 49.5646 25.8777 50.0444 26.2581 50.457C26.6389 50.8705 27.1023 51.1993 27.6184 51.4221C28.1345 51.6449 28.6917 51.7567 29.2538 51.7503C29.938 51.7629 30.6134 51.5938 31.2108 51.2601C31.7814 50.9345 32.2996 50.5247 32.7479 50.0445L33.8331 51.064C33.2721 51.6996 32.6094 52.2374 31.8719 52.6555C31.1457 53.0651 30.2442 53.2712 29.1672 53.2739Z\" fill=\"black\"/>\r\n<path d=\"M42.7219 53.2522C42.2278 53.2574 41.7355 53.1902 41.2608 53.0529C40.8407 52.9306 40.4391 52.752 40.067 52.5219C39.7165 52.3039 39.3935 52.0444 39.1052 51.749C38.8244 51.4622 38.5695 51.1511 38.3436 50.8193V53.0088H36.6415V36.8705H38.3436V43.8792C38.582 43.5367 38.8444 43.2115 39.1289 42.9062C39.7124 42.2732 40.4517 41.8042 41.2731 41.5459C41.7422 41.4013 42.231 41.3307 42.7219 41.3368C44.1305 41.3452 45.4798 41.9047 46.4808 42.8956C47.0113 43.4268 47.4313 44.058 47.7163 44.7525C48.0263 45.4813 48.181 46.3176 48.1805 47.2614V47.3064C48.1805 48.2355 48.0257 49.0685 47.7163 49.8055C47.4338 50.5021 47.0174 51.1366 46.4906 51.673C45.9916 52.1756 45.3978 52.574 44.7435 52.8454C44.1033 53.1138 43.4161 53.2521 42.7219 53.2522ZM42.4122 51.7269C42.9462 51.7285 43.4756 51.6273 43.9713 51.4288C44.4553 51.2359 44.8925 50.9417 45.2534 50.566C45.6292 50.1673 45.9222 49.698 46.1155 49.1854C46.3378 48.5919 46.4467 47.962 46.4367 47.3284V47.2835C46.4454 46.6574 46.3365 46.0353 46.1155 45.4494C45.9189 44.9333 45.622 44.4613 45.242 44.0606C44.8792 43.6794 44.442 43.3769 43.9574 43.1717C43.4679 42.9645 42.9413 42.8592 42.4098 42.8621C41.8811 42.8618 41.358 42.9708 40.8735 43.1823C40.3777 43.3975 39.9274 43.705 39.5465 44.0883C39.1503 44.4872 38.8349 44.9588 38.6174 45.4772C38.3835 46.0412 38.2667 46.6468 38.2742 47.2573V47.3064C38.266 47.9278 38.3827 48.5445 38.6174 49.12C38.8306 49.6419 39.1465 50.1156 39.5465 50.5129C39.9296 50.8907 40.3796 51.1941 40.8735 51.4075C41.3586 51.6198 41.8827 51.7286 42.4122 51.7269Z\" fill=\"black\"/>\r\n<path d=\"M52.3399 47.9897C52.387 48.5504 52.5372 49.0977 52.7828 49.604C53.0048 50.0571 53.3129 50.4628 53.6898 50.7984C54.0533 51.1193 54.473 51.3703 54.9278 51.5386C55.3879 51.7083 55.8747 51.7944 56.3652 51.7926C57.1611 51.7926 57.842 51.6453 58.408 51.3507C58.9876 51.0465 59.5141 50.6506 59.9671 50.1783L61.0294 51.1301C60.4729 51.7641 59.8059 52.292 59.0609 52.688C58.3239 53.0774 57.4097 53.2727 56.3186 53.2738C55.5619 53.2776 54.812 53.1313 54.1123 52.8433C53.4296 52.5647 52.8105 52.1506 52.2925 51.626C51.7636 51.0828 51.3471 50.4407 51.0668 49.7363C50.7585 48.9636 50.6053 48.1377 50.6157 47.3059C50.6103 46.5104 50.7487 45.7205 51.0243 44.9743C51.2798 44.2742 51.6661 43.6291 52.1625 43.0732C52.6487 42.5356 53.2396 42.103 53.899 41.802C54.6016 41.4942 55.3606 41.3361 56.1277 41.338C56.8947 41.3398 57.653 41.5014 58.3541 41.8126C59.0012 42.1169 59.5745 42.5582 60.0341 43.1059C60.503 43.6731 60.8562 44.3267 61.0736 45.0298C61.3143 45.7963 61.4337 46.5957 61.4274 47.399V47.6531C61.4262 47.7675 61.4191 47.8817 61.4061 47.9954L52.3399 47.9897ZM59.7032 46.6008C59.6621 46.1004 59.5504 45.6084 59.3714 45.1393C59.2044 44.6942 58.9613 44.2815 58.6532 43.9196C58.3482 43.5653 57.9709 43.2804 57.5467 43.0838C57.0777 42.8698 56.5668 42.7635 56.0514 42.7725C55.5795 42.7696 55.1123 42.8671 54.681 43.0585C54.2547 43.2477 53.8709 43.5208 53.5525 43.8616C53.2182 44.2208 52.9456 44.633 52.746 45.0813C52.5291 45.5614 52.3911 46.0734 52.3374 46.5976L59.7032 46.6008Z\" fill=\"black\"/>\r\n<path d=\"M64.5677 36.8705H66.2707V53.0088H64.5677V36.8705Z\" fill=\"black\"/>\r\n<path d=\"M71.0753 11.1149C70.9203 11.0707 70.7582 11.0574 70.5981 11.0759C70.438 11.0944 70.2831 11.1442 70.1423 11.2226C70.0016 11.301 69.8776 11.4064 69.7776 11.5327C69.6776 11.6591 69.6035 11.8039 69.5595 11.9589C68.4719 15.788 65.6936 19.1408 62.139 20.9275C59.3239 22.3417 56.016 22.7722 52.9133 22.1938C52.8259 22.1783 52.7385 22.1636 52.651 22.1464C51.945 22.001 51.2514 21.8011 50.5763 21.5484C49.2983 21.0639 48.0807 20.3981 46.9449 19.6596L46.8043 19.5673L46.596 19.4276C45.0564 18.3778 43.5864 17.1401 42.0698 15.8689C41.5133 15.4016 40.9568 14.9342 40.3979 14.48C39.137 13.4498 37.7013 12.3559 36.116 11.4099C35.6682 11.1419 35.2106 10.8895 34.7432 10.6525L34.6558 10.6092C34.4744 10.5188 34.2916 10.4309 34.1075 10.3454C34.0053 10.298 33.9032 10.253 33.801 10.2081C33.6989 10.1632 33.6049 10.1223 33.5052 10.0807C33.332 10.0082 33.1574 9.93796 32.9814 9.86988L32.97 9.86498H32.9602C31.9437 9.47027 30.8867 9.18889 29.8084 9.02596C26.2833 8.44591 22.5579 8.9704 19.3734 10.57C15.2125 12.6598 11.9684 16.5812 10.6945 21.0582C10.6504 21.2131 10.6373 21.3752 10.6559 21.5352C10.6745 21.6952 10.7245 21.8499 10.8029 21.9906C10.9613 22.2747 11.2261 22.4843 11.539 22.5733C11.852 22.6622 12.1874 22.6232 12.4716 22.4649C12.7558 22.3065 12.9655 22.0418 13.0544 21.7289C14.1412 17.8957 16.9146 14.5462 20.4725 12.7554C23.1764 11.3968 26.3372 10.9442 29.3329 11.4246V11.4295C29.4963 11.4515 29.6646 11.4826 29.8305 11.5112C30.5816 11.6575 31.3195 11.8649 32.0368 12.1312C33.3051 12.6276 34.5169 13.2575 35.6519 14.0103L35.7442 14.0707C35.839 14.1328 35.9321 14.1957 36.0253 14.2586C37.5632 15.3076 39.0324 16.5404 40.5466 17.814C41.1039 18.2814 41.6595 18.7487 42.2193 19.2029C43.4009 20.1834 44.6409 21.0913 45.9324 21.9217C45.9667 21.9438 46.0027 21.9642 46.037 21.9863C46.1833 22.0778 46.3287 22.1693 46.4775 22.2583C47.1219 22.6475 47.7866 23.002 48.4689 23.3204C48.5677 23.3661 48.6674 23.4094 48.7679 23.4544C48.8684 23.4993 48.9747 23.5459 49.0801 23.59C49.2599 23.6668 49.4413 23.7387 49.6243 23.8098L49.6472 23.8187L49.6586 23.8228C50.677 24.218 51.7359 24.4994 52.8161 24.6618C56.3388 25.2403 60.0609 24.7158 63.2437 23.117C67.4038 21.0272 70.6487 17.1057 71.9227 12.6288C71.9666 12.4737 71.9796 12.3116 71.9608 12.1515C71.9419 11.9915 71.8917 11.8368 71.813 11.6961C71.7343 11.5555 71.6286 11.4318 71.5021 11.3321C71.3755 11.2324 71.2304 11.1586 71.0753 11.1149Z\" fill=\"black\"/>\r\n<path d=\"M74.6823 0.517033C74.4763 0.298903 74.1487 0.173908 73.9019 0.126524C73.8681 0.116504 73.8333 0.110204 73.7981 0.107734C68.4973 -0.31627 63.0117 0.516216 57.9266 2.51778C55.3774 3.5222 52.9391 4.7879 50.6507 6.29461C48.6258 7.62953 46.596 9.29368 44.2622 11.5322C43.222 12.5321 42.1597 13.6007 41.2298 14.5459C38.4687 17.3383 35.6135 20.2263 32.2412 22.4656C28.1644 25.173 22.8317 27.0014 17.2252 27.6125C12.1957 28.1647 6.92914 27.6713 1.57027 26.1477C1.37807 26.0892 1.17434 26.0793 0.977376 26.1189C0.780414 26.1586 0.596378 26.2465 0.441786 26.3748C0.0977661 26.6615 -0.0689325 27.1231 0.026674 27.5226C0.108389 27.8747 0.384585 28.1402 0.776817 28.253C5.67072 29.6418 10.4494 30.2382 15.0173 30.0266C15.8099 29.989 16.5963 29.9278 17.3764 29.8428C23.1782 29.2064 28.7152 27.3739 32.9725 24.682C36.7028 22.3243 39.7843 19.2173 42.7693 16.2077C43.5211 15.4487 44.3726 14.5901 45.2093 13.7739C46.9188 12.1065 48.9895 10.1793 51.3853 8.52737C53.5742 7.01655 55.9223 5.75057 58.3875 4.75218C63.4097 2.72529 68.7064 1.8928 73.7066 2.34213C73.7381 2.34499 73.7698 2.34499 73.8014 2.34213C74.4191 2.34213 74.9274 1.93937 74.9944 1.39854C75.0107 1.23768 74.9912 1.0752 74.9372 0.922786C74.8832 0.770371 74.7962 0.631801 74.6823 0.517033Z\" fill=\"black\"/>\r\n</svg>\r\n";

    /// <summary>
    /// Unlike the other icon constants, this holds only path elements with no svg wrapper, and is
    /// handed to the close MudFab as its StartIcon.
    /// </summary>
    private const string CloseIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 6.41L17.59 5 12 10.59 6.41 5 5 6.41 10.59 12 5 17.59 6.41 19 12 13.41 17.59 19 19 17.59 13.41 12z\"/>";

    /// <summary>
    /// Full svg markup drawn beside the terms link text to mark that the link opens a new tab.
    /// </summary>
    private const string ExternalLinkIcon = "<svg width=\"20\" height=\"22\" viewBox=\"0 0 20 22\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M16 12.0556V18.3889C16 18.9488 15.7893 19.4858 15.4142 19.8817C15.0391 20.2776 14.5304 20.5 14 20.5H3C2.46957 20.5 1.96086 20.2776 1.58579 19.8817C1.21071 19.4858 1 18.9488 1 18.3889V6.77778C1 6.21788 1.21071 5.68091 1.58579 5.285C1.96086 4.88909 2.46957 4.66667 3 4.66667H9\" stroke=\"#A3AAB1\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M13 1.5H19V7.83333\" stroke=\"#A3AAB1\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M8 13.1111L19 1.5\" stroke=\"#A3AAB1\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n</svg>\r\n";

    /// <summary>
    /// Custom svg for the ticked state of the agreement checkbox, paired with UncheckedIcon below.
    /// </summary>
    private const string CheckedIcon = "<svg width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path width=\"20\" height=\"20\" rx=\"2\" fill=\"#0E69A4\" d=\"M2.4 0H21.6A2.4 2.4 0 0 1 24 2.4V21.6A2.4 2.4 0 0 1 21.6 24H2.4A2.4 2.4 0 0 1 0 21.6V2.4A2.4 2.4 0 0 1 2.4 0z\"/><g clip-path=\"url(#clip0_1862_130)\"><path d=\"M19.211 7.176 9.988 18.24l-5.134 -5.28 1.793 -1.744 3.198 3.29 7.445 -8.933z\" fill=\"white\"/></g><defs><clipPath id=\"clip0_1862_130\"><path width=\"12.5\" height=\"12.5\" fill=\"white\" transform=\"translate(3.75 3.75)\" d=\"M0 0H15V15H0V0z\"/></clipPath></defs></svg>";

    /// <summary>
    /// Custom svg for the unticked state of the agreement checkbox.
    /// </summary>
    private const string UncheckedIcon = "<svg width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path x=\"0.5\" y=\"0.5\" width=\"17\" height=\"17\" rx=\"2.5\" fill=\"white\" stroke=\"#BFBFBF\" d=\"M4 0.667H20A3.333 3.333 0 0 1 23.333 4V20A3.333 3.333 0 0 1 20 23.333H4A3.333 3.333 0 0 1 0.667 20V4A3.333 3.333 0 0 1 4 0.667z\" stroke-width=\"1.3333333333333333\"/></svg>";

    /// <summary>
    /// Mirrors the agreement checkbox; it starts false, so the accept button begins disabled and in
    /// its not-accepted style and colour.
    /// </summary>
    private bool accepted;
    /// <summary>
    /// True while AcceptTermsAsync is running; it disables the close FAB, the cancel button and the
    /// accept button, and switches the accept button into its loading state.
    /// </summary>
    private bool isUpdating;

    /// <summary>
    /// Bound as the accept button's click callback with this component as receiver, so Blazor
    /// re-renders the component after the returned task completes and the final isUpdating = false
    /// takes effect without another StateHasChanged call.
    /// </summary>
    public async Task AcceptTermsAsync()
    {
        // Raising the flag first is what makes every button show as disabled during the update.
        isUpdating = true;
        
        // Queues a render now, so the disabled and loading state can appear while the method is
        // suspended at the await that follows, instead of only after the whole update finishes.
        StateHasChanged();
        // Waits one second after requesting the render and before the profile update call starts.
        await Task.Delay(1000);
        // The dialog decides what to do only from the bool returned by the update call.
        var userUpdated = await UserService.UpdateMyProfileAsync();
        // On a false result the dialog stays open and the buttons are re-enabled below, so the
        // user can try again or cancel.
        if (userUpdated)
        {
            // Closing from this dialog happens only here; the other buttons call Logout instead.
            MudDialog.Close();
        }
        
        // Also runs after a successful close, which leaves no lasting effect on a dialog that has
        // already been closed.
        isUpdating = false;
    }

    /// <summary>
    /// Builds the CSS class list for the accept button from the checkbox state and the view mode.
    /// </summary>
    private string GetAcceptBtnClass()
    {
        // For example, with accepted true on desktop this yields "ml-5 term-btn-accepted
        // btn-desktop", and with accepted false on mobile it yields "ml-5 term-btn-not-accepted
        // btn-mobile".
        return $"ml-5 {(accepted ? "term-btn-accepted" : "term-btn-not-accepted")} {(DialogParameters.IsDesktopView ? "btn-desktop":"btn-mobile")}";
    }
    
    /// <summary>
    /// Shared by the close FAB and the cancel button, so declining the terms ends the session
    /// rather than leaving the user signed in without having accepted.
    /// </summary>
    private void Logout()
    {
        // The NavigateToLogout extension from the WebAssembly authentication package navigates to
        // the logout route and passes "/login" as the address to return to once sign-out
        // completes.
        NavManager.NavigateToLogout("/authentication/logout", "/login");
    }
    
    /// <summary>
    /// Opens the full terms document in a separate browsing context, so the dialog and its checkbox
    /// state stay in place.
    /// </summary>
    private async Task OpenTermsPageAsync()
    {
        // Invoking "open" through JS interop calls window.open, and the "_blank" target makes it
        // open in a new tab or window.
        await JsRuntime.InvokeVoidAsync("open", "https://www.vendor.example/$Web/cloud%20services%20terms%20of%20use.html", "_blank");
    }

    /// <summary>
    /// Lays out the outer wrapper div and the MudDialog, and hands the three sections to it as
    /// RenderFragment delegates built from BuildTitle, BuildContent and BuildActions, so each
    /// section is rendered by the dialog when it needs it.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers in each builder are fixed literals that Blazor uses to match frames
        // between renders; they must stay constant per call site and not be computed or reused
        // within the same builder.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "terms-dialog");
        builder.AddAttribute(2, "b-zm108iixul");
        // MudDialog takes its title, content and actions as separate slots, and each slot gets its
        // own CSS class parameter below.
        builder.OpenComponent<MudBlazor.MudDialog>(3);
        builder.AddComponentParameter(4, "TitleClass", "pt-6 pl-8 pr-3");
        builder.AddComponentParameter(5, "ContentClass", "px-8 mt-8 term-content");
        // DialogParameters.IsDesktopView is read again on every render, here and in every
        // fragment, to switch between desktop and mobile class names.
        builder.AddComponentParameter(6, "ActionsClass", DialogParameters.IsDesktopView ? "mx-6 term-action-desktop" : "mx-6 term-action-mobile");
        // The method group is wrapped in a RenderFragment; each fragment restarts its own sequence
        // numbering from zero because it writes to a separate builder.
        builder.AddComponentParameter(7, "TitleContent", new RenderFragment(BuildTitle));
        builder.AddComponentParameter(8, "DialogContent", new RenderFragment(BuildContent));
        builder.AddComponentParameter(9, "DialogActions", new RenderFragment(BuildActions));
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Title row: the logo pushed to the left and the close button to the right by a spacer and
    /// SpaceBetween justification.
    /// </summary>
    private void BuildTitle(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        // The cast to the nullable Justify type matches how the MudStack parameter is declared,
        // since AddComponentParameter passes values as object.
        builder.AddComponentParameter(1, "Justify", (Justify?)Justify.SpaceBetween);
        builder.AddComponentParameter(2, "Row", true);
        // Nested lambdas continue the numbering of the enclosing method, which keeps sequence
        // numbers unique within this code path.
        builder.AddComponentParameter(3, "ChildContent", new RenderFragment(row =>
        {
            row.OpenComponent<MudIcon>(4);
            row.AddComponentParameter(5, "Icon", LogoIcon);
            row.AddComponentParameter(6, "ViewBox", "0 0 75 54");
            row.AddComponentParameter(7, "Class", DialogParameters.IsDesktopView ? "terms-icon-desktop" : "terms-icon-mobile");
            row.CloseComponent();

            row.OpenComponent<MudSpacer>(8);
            row.CloseComponent();

            // Although styled as a close button, this FAB logs the user out via Logout.
            row.OpenComponent<MudFab>(9);
            row.AddComponentParameter(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Logout));
            // Disabled while an accept is in progress, so a logout cannot start in the middle of
            // the profile update.
            row.AddComponentParameter(11, "Disabled", isUpdating);
            row.AddComponentParameter(12, "Class", "term-dialog-close-fab cursor-pointer mt-n3");
            row.AddComponentParameter(13, "StartIcon", CloseIcon);
            row.AddComponentParameter(14, "IconSize", MudBlazor.Size.Medium);
            row.AddComponentParameter(15, "DropShadow", false);
            row.AddComponentParameter(16, "Size", MudBlazor.Size.Small);
            row.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Content area: a localized title, a subtitle, a clickable panel linking to the full terms,
    /// and the agreement checkbox with its label.
    /// </summary>
    private void BuildContent(RenderTreeBuilder builder)
    {
        // Spacing 4 sets the gap between the four MudItem rows.
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Spacing", 4);
        builder.AddComponentParameter(2, "ChildContent", new RenderFragment(stack =>
        {
            stack.OpenComponent<MudItem>(3);
            stack.AddComponentParameter(4, "ChildContent", new RenderFragment(item =>
            {
                item.OpenComponent<MudText>(5);
                item.AddComponentParameter(6, "Class", DialogParameters.IsDesktopView ? "term-title-desktop" : "term-title-mobile");
                // Loc is looked up by key on each render, so the text follows the current
                // culture's resources.
                item.AddComponentParameter(7, "ChildContent", new RenderFragment(text => text.AddContent(8, Loc["termsOfService.title"])));
                item.CloseComponent();
            }));
            stack.CloseComponent();

            stack.OpenComponent<MudItem>(9);
            stack.AddComponentParameter(10, "ChildContent", new RenderFragment(item =>
            {
                item.OpenComponent<MudText>(11);
                item.AddComponentParameter(12, "Class", DialogParameters.IsDesktopView ? "term-subtitle-desktop" : "term-subtitle-mobile");
                item.AddComponentParameter(13, "ChildContent", new RenderFragment(text => text.AddContent(14, Loc["termsOfService.subTitle"])));
                item.CloseComponent();
            }));
            stack.CloseComponent();

            // Third row: a flat, clickable paper holding the link text, a vertical divider and the
            // external-link icon.
            stack.OpenComponent<MudItem>(15);
            stack.AddComponentParameter(16, "ChildContent", new RenderFragment(item =>
            {
                // Elevation 0 makes the paper flat, so the link area relies on its own CSS class
                // rather than a shadow.
                item.OpenComponent<MudPaper>(17);
                // Passed as a plain "onclick" attribute with a Func<Task>, so clicking anywhere on
                // the paper calls OpenTermsPageAsync.
                item.AddComponentParameter(18, "onclick", new Func<Task>(() => OpenTermsPageAsync()));
                item.AddComponentParameter(19, "Style", "cursor: pointer");
                item.AddComponentParameter(20, "Elevation", 0);
                item.AddComponentParameter(21, "ChildContent", new RenderFragment(paper =>
                {
                    paper.OpenComponent<MudStack>(22);
                    paper.AddComponentParameter(23, "Justify", (Justify?)Justify.Center);
                    paper.AddComponentParameter(24, "Class", "term-link-area");
                    paper.AddComponentParameter(25, "AlignItems", (AlignItems?)AlignItems.Center);
                    paper.AddComponentParameter(26, "Row", true);
                    // StretchItems.Start lets the first item, the link text, take the spare width,
                    // which pushes the divider and icon to the right edge.
                    paper.AddComponentParameter(27, "StretchItems", (StretchItems?)StretchItems.Start);
                    paper.AddComponentParameter(28, "ChildContent", new RenderFragment(link =>
                    {
                        link.OpenComponent<MudText>(29);
                        link.AddComponentParameter(30, "Class", "pl-3");
                        link.AddComponentParameter(31, "Typo", DialogParameters.IsDesktopView ? Typo.body1 : Typo.body2);
                        link.AddComponentParameter(32, "Style", "color: #777A7F;");
                        link.AddComponentParameter(33, "ChildContent", new RenderFragment(text => text.AddContent(34, Loc["termsOfService.terms"])));
                        link.CloseComponent();

                        // A vertical middle divider inside the flex row; the inline style fixes
                        // its height to 75% of the row and its width to 2px.
                        link.OpenComponent<MudDivider>(35);
                        link.AddComponentParameter(36, "DividerType", DividerType.Middle);
                        link.AddComponentParameter(37, "Vertical", true);
                        link.AddComponentParameter(38, "FlexItem", true);
                        link.AddComponentParameter(39, "Class", "link-divider mt-3");
                        link.AddComponentParameter(40, "Style", "height:75%; width:2px");
                        link.CloseComponent();

                        link.OpenComponent<MudIcon>(41);
                        link.AddComponentParameter(42, "Icon", ExternalLinkIcon);
                        link.AddComponentParameter(43, "Style", "font-size: 1.2rem");
                        link.AddComponentParameter(44, "Class", "mr-6");
                        link.CloseComponent();
                    }));
                    paper.CloseComponent();
                }));
                item.CloseComponent();
            }));
            stack.CloseComponent();

            // Fourth row: the checkbox and its label; the negative left margin class lines the
            // checkbox up with the text above it.
            stack.OpenComponent<MudItem>(45);
            stack.AddComponentParameter(46, "Class", "ml-n3");
            stack.AddComponentParameter(47, "ChildContent", new RenderFragment(item =>
            {
                item.OpenComponent<MudStack>(48);
                item.AddComponentParameter(49, "Row", true);
                item.AddComponentParameter(50, "Spacing", 0);
                item.AddComponentParameter(51, "AlignItems", (AlignItems?)AlignItems.Start);
                item.AddComponentParameter(52, "ChildContent", new RenderFragment(agree =>
                {
                    // The checkbox is controlled by hand with explicit Value and ValueChanged
                    // parameters, the builder equivalent of a two-way binding.
                    agree.OpenComponent<MudCheckBox<bool>>(53);
                    agree.AddComponentParameter(54, "CheckedIcon", CheckedIcon);
                    agree.AddComponentParameter(55, "UncheckedIcon", UncheckedIcon);
                    agree.AddComponentParameter(56, "Ripple", false);
                    // Reads the current accepted flag on each render, so the box always shows the
                    // stored state.
                    agree.AddComponentParameter(57, "Value", accepted);
                    // Created with this component as receiver, so after accepted is updated the
                    // component re-renders and the accept button's Disabled, Class and Color are
                    // recalculated from the new value.
                    agree.AddComponentParameter(58, "ValueChanged", EventCallback.Factory.Create<bool>(this, value =>
                    {
                        accepted = value;
                    }));
                    agree.CloseComponent();

                    agree.OpenComponent<MudText>(59);
                    agree.AddComponentParameter(60, "Class", DialogParameters.IsDesktopView ? "mt-3 term-check-box-desktop" : "mt-3 term-check-box-mobile");
                    agree.AddComponentParameter(61, "Style", "color: #14406C");
                    agree.AddComponentParameter(62, "ChildContent", new RenderFragment(text => text.AddContent(63, Loc["termsOfService.agree"])));
                    agree.CloseComponent();
                }));
                item.CloseComponent();
            }));
            stack.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Action row: a cancel button that logs out and the accept button that runs AcceptTermsAsync.
    /// </summary>
    private void BuildActions(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Row", true);
        builder.AddComponentParameter(2, "ChildContent", new RenderFragment(row =>
        {
            // Outlined primary button, disabled while an update is running.
            row.OpenComponent<MudButton>(3);
            row.AddComponentParameter(4, "Disabled", isUpdating);
            row.AddComponentParameter(5, "Class", DialogParameters.IsDesktopView ? "term-btn-cancel btn-desktop" : "term-btn-cancel btn-mobile");
            row.AddComponentParameter(6, "Color", MudBlazor.Color.Primary);
            row.AddComponentParameter(7, "Variant", Variant.Outlined);
            // Cancelling calls Logout too, exactly like the title close button.
            row.AddComponentParameter(8, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Logout));
            row.AddComponentParameter(9, "ChildContent", new RenderFragment(text => text.AddContent(10, Loc["common.button.cancel"])));
            row.CloseComponent();

            // MyProgressButton receives Loading, LoadingText and Disabled, so it can show the
            // "Updating" text while isUpdating is true.
            row.OpenComponent<MyProgressButton>(11);
            // The async method group is wrapped in an EventCallback, so Blazor awaits it and
            // re-renders the component once it completes.
            row.AddComponentParameter(12, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, AcceptTermsAsync));
            row.AddComponentParameter(13, "Loading", isUpdating);
            // Enabled only when the box is ticked and no update is running; for example, accepted
            // true with isUpdating false gives Disabled false, which blocks a second accept from
            // starting while one is in flight.
            row.AddComponentParameter(14, "Disabled", !accepted || isUpdating);
            // The class string is rebuilt on every render from the current accepted value and view
            // mode.
            row.AddComponentParameter(15, "Class", GetAcceptBtnClass());
            row.AddComponentParameter(16, "LoadingText", "Updating");
            row.AddComponentParameter(17, "Variant", Variant.Filled);
            // Switches to the secondary colour only once the terms are ticked, matching the class
            // change from GetAcceptBtnClass.
            row.AddComponentParameter(18, "Color", accepted ? MudBlazor.Color.Secondary : MudBlazor.Color.Default);
            // A fixed element id on the accept button, kept stable so other code can find it by
            // that id.
            row.AddComponentParameter(19, "id", "confirm-accept-button");
            row.AddComponentParameter(20, "ChildContent", new RenderFragment(text => text.AddContent(21, Loc["common.button.accept"])));
            row.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
