/*
 * Builds the mobile page shell in code rather than markup. It has an app bar with a logo, a
 * notification button and a menu button, and a side drawer with a user menu, a culture selector
 * and three localized navigation links. The main area shows the routed page Body and can lay a
 * loading blur and spinner over it. The only state that changes is the `open` flag, which is
 * shared by ToggleDrawer, the drawer's Open attribute and its OpenChanged callback. The whole tree
 * sits inside a cascading ScreenType.Mobile value, so descendants can tell they are inside the
 * mobile layout.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Resources;
using Torrinix.AdminPortal.Services.Users;
using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.Menu;
using Torrinix.AdminPortal.Shared.Components.Notifications;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared;

/// <summary>
/// Deriving from LayoutComponentBase supplies the Body fragment, which is the routed page that gets
/// placed inside the MudContainer near the end of BuildRenderTree.
/// </summary>
public class LayoutMobile : LayoutComponentBase
{
    [Inject] private NavigationManager Navigation { get; set; }
    [Inject] private IStringLocalizer<SelmelixResources> Loc { get; set; }
    [Inject] protected IUserService UserService { get; set; }

    /// <summary>
    /// When true, BuildRenderTree adds a blur element and a LoadingSpinner in front of the page
    /// container. The Body itself is still rendered underneath, so the page keeps its state while
    /// the overlay shows.
    /// </summary>
    [Parameter] public bool IsLoading { get; set; }

    /// <summary>
    /// Passed as the Icon of the "devices" nav link. The markup is used exactly as written, and
    /// `currentColor` fills make the shape take the link's text color.
    /// </summary>
    string deviceIcon = @"<svg width=""23"" height=""20"" viewBox=""0 0 41 37"" fill=""none""><path d=""M38.8209 0.526855H2.21771C1.81382 0.52685 1.42636 0.685138 1.13999 0.967125C0.853632 1.24911 0.691659 1.63187 0.689476 2.03174V26.0035C0.68838 26.2025 0.727161 26.3997 0.803574 26.5838C0.879987 26.7679 0.992514 26.9351 1.13464 27.0758C1.27677 27.2165 1.44568 27.3279 1.63158 27.4036C1.81749 27.4793 2.01671 27.5176 2.21771 27.5166H15.5587V35.6953H12.6923C12.5827 35.6953 12.4777 35.7383 12.4002 35.815C12.3228 35.8917 12.2792 35.9957 12.2792 36.1042C12.2792 36.2127 12.3228 36.3167 12.4002 36.3934C12.4777 36.4701 12.5827 36.5131 12.6923 36.5131H28.3298C28.4393 36.5131 28.5444 36.4701 28.6218 36.3934C28.6993 36.3167 28.7428 36.2127 28.7428 36.1042C28.7428 35.9957 28.6993 35.8917 28.6218 35.815C28.5444 35.7383 28.4393 35.6953 28.3298 35.6953H25.4716V27.5166H38.8209C39.0212 27.5166 39.2195 27.4774 39.4045 27.4012C39.5894 27.3251 39.7573 27.2135 39.8986 27.0729C40.0398 26.9323 40.1516 26.7654 40.2275 26.5819C40.3034 26.3984 40.3419 26.2018 40.3408 26.0035V2.03174C40.3387 1.63328 40.1778 1.25175 39.8933 0.969998C39.6087 0.688243 39.2233 0.529004 38.8209 0.526855ZM24.6455 35.6953H16.3848V27.5166H24.6455V35.6953Z"" fill=""currentColor""/><path d=""M4.19141 6.40625H19.373"" stroke=""white"" stroke-width=""1.25"" stroke-linecap=""round"" stroke-linejoin=""round""/><path d=""M4.19141 13.8467H16.0544"" stroke=""white"" stroke-width=""1.25"" stroke-linecap=""round"" stroke-linejoin=""round""/><path d=""M4.19141 20.959H13.0677"" stroke=""white"" stroke-width=""1.25"" stroke-linecap=""round"" stroke-linejoin=""round""/><path d=""M29.6456 21.36H27.7527C27.6342 21.36 27.5168 21.3367 27.4075 21.2913C27.2982 21.2459 27.1991 21.1794 27.1159 21.0957C27.0327 21.012 26.9671 20.9127 26.923 20.8036C26.8789 20.6945 26.857 20.5778 26.8588 20.4602V19.2605C26.5591 19.1703 26.2686 19.0524 25.9911 18.9084L25.1367 19.756C25.0519 19.8444 24.95 19.9148 24.837 19.9629C24.724 20.011 24.6023 20.0358 24.4794 20.0358C24.3564 20.0358 24.2348 20.011 24.1218 19.9629C24.0088 19.9148 23.9068 19.8444 23.8221 19.756L22.5075 18.452C22.4149 18.37 22.3408 18.2696 22.29 18.1572C22.2393 18.0449 22.2131 17.9231 22.2131 17.8C22.2131 17.6769 22.2393 17.5551 22.29 17.4428C22.3408 17.3304 22.4149 17.2299 22.5075 17.148L23.3489 16.3003C23.2059 16.0196 23.0872 15.7273 22.9939 15.4266H21.7845C21.5475 15.4266 21.3201 15.3332 21.1524 15.1669C20.9848 15.0006 20.8906 14.7751 20.8906 14.5399V12.6491C20.8906 12.4127 20.9844 12.1857 21.1516 12.0174C21.3189 11.849 21.5463 11.7527 21.7845 11.7493H22.9939C23.0872 11.4486 23.2059 11.1563 23.3489 10.8755L22.5075 10.041C22.3353 9.87164 22.2363 9.64245 22.2315 9.40197C22.2325 9.28262 22.2574 9.16469 22.3048 9.05499C22.3522 8.94529 22.4211 8.84602 22.5075 8.763L23.8221 7.45896C23.9068 7.37058 24.0088 7.30023 24.1218 7.25214C24.2348 7.20406 24.3564 7.17924 24.4794 7.17924C24.6023 7.17924 24.724 7.20406 24.837 7.25214C24.95 7.30023 25.0519 7.37058 25.1367 7.45896L25.9911 8.30658C26.2709 8.16376 26.5609 8.04172 26.8588 7.94145V6.75477C26.857 6.63723 26.8789 6.52054 26.923 6.41145C26.9671 6.30235 27.0327 6.20303 27.1159 6.11931C27.1991 6.03558 27.2982 5.96908 27.4075 5.92371C27.5168 5.87833 27.6342 5.85497 27.7527 5.85498H29.6456C29.7641 5.85497 29.8815 5.87833 29.9908 5.92371C30.1001 5.96908 30.1992 6.03558 30.2824 6.11931C30.3656 6.20303 30.4312 6.30235 30.4753 6.41145C30.5195 6.52054 30.5413 6.63723 30.5396 6.75477V7.94145C30.8375 8.04172 31.1275 8.16376 31.4072 8.30658L32.2616 7.45896C32.3464 7.37058 32.4483 7.30023 32.5613 7.25214C32.6743 7.20406 32.796 7.17924 32.9189 7.17924C33.0419 7.17924 33.1635 7.20406 33.2765 7.25214C33.3895 7.30023 33.4915 7.37058 33.5762 7.45896L34.8908 8.763C34.9782 8.84799 35.0477 8.94943 35.0951 9.06139C35.1425 9.17335 35.167 9.29358 35.167 9.41502C35.167 9.53646 35.1425 9.65669 35.0951 9.76865C35.0477 9.88061 34.9782 9.98205 34.8908 10.067L34.0363 10.9147C34.1815 11.1899 34.3003 11.4781 34.3912 11.7753H35.6006C35.8389 11.7788 36.0663 11.8751 36.2335 12.0434C36.4008 12.2118 36.4946 12.4387 36.4945 12.6751V14.566C36.4945 14.8012 36.4004 15.0267 36.2327 15.193C36.0651 15.3593 35.8377 15.4527 35.6006 15.4527H34.3912C34.298 15.7534 34.1793 16.0456 34.0363 16.3264L34.8908 17.1741C34.9799 17.2581 35.0508 17.3593 35.0993 17.4713C35.1477 17.5834 35.1727 17.7041 35.1727 17.8261C35.1727 17.9481 35.1477 18.0687 35.0993 18.1808C35.0508 18.2929 34.9799 18.3941 34.8908 18.4781L33.5762 19.7821C33.4915 19.8705 33.3895 19.9409 33.2765 19.989C33.1635 20.0371 33.0419 20.0618 32.9189 20.0618C32.796 20.0618 32.6743 20.0371 32.5613 19.989C32.4483 19.9409 32.3464 19.8705 32.2616 19.7821L31.4072 18.9345C31.1297 19.0785 30.8392 19.1964 30.5396 19.2866V20.4863C30.5361 20.7192 30.4404 20.9414 30.2731 21.1049C30.1059 21.2684 29.8805 21.3601 29.6456 21.36ZM25.8597 18.1782L26.0569 18.2825C26.4206 18.4875 26.8094 18.6453 27.2137 18.7519L27.4372 18.8171V20.4602C27.4372 20.5398 27.469 20.6161 27.5257 20.6723C27.5824 20.7286 27.6593 20.7602 27.7395 20.7602H29.6325C29.7127 20.7602 29.7896 20.7286 29.8463 20.6723C29.903 20.6161 29.9348 20.5398 29.9348 20.4602V18.8171L30.1583 18.7519C30.5626 18.6453 30.9514 18.4875 31.3151 18.2825L31.4992 18.1782L32.6691 19.3257C32.695 19.3557 32.7273 19.3795 32.7637 19.3953C32.8002 19.4111 32.8397 19.4186 32.8795 19.417C32.9212 19.4187 32.9627 19.4114 33.0013 19.3956C33.0399 19.3799 33.0745 19.356 33.103 19.3257L34.4175 18.0217C34.4719 17.9608 34.5001 17.8812 34.4964 17.8C34.4981 17.723 34.4698 17.6483 34.4175 17.5913L33.2476 16.4308L33.3527 16.2352C33.5581 15.8721 33.7213 15.4871 33.8391 15.0876V14.8659H35.5875C35.6666 14.8627 35.7417 14.8301 35.7977 14.7745C35.8537 14.7189 35.8866 14.6445 35.8898 14.566V12.6751C35.8898 12.5956 35.858 12.5193 35.8013 12.463C35.7446 12.4068 35.6677 12.3752 35.5875 12.3752H33.9443V12.1535C33.8265 11.7498 33.6634 11.3605 33.4579 10.9929L33.3527 10.7973L34.5227 9.63673C34.575 9.57981 34.6033 9.50509 34.6016 9.42808C34.6017 9.3474 34.5738 9.26912 34.5227 9.20637L33.2081 7.90233C33.1473 7.84592 33.0679 7.81345 32.9846 7.81104C32.9055 7.81418 32.8304 7.84678 32.7743 7.90233L31.6175 9.06295L31.4203 8.9586C31.0543 8.75488 30.6663 8.59302 30.2635 8.47611H30.04V6.84606C30.0418 6.80559 30.0353 6.76518 30.0209 6.72727C30.0065 6.68936 29.9845 6.65476 29.9562 6.62551C29.928 6.59627 29.8941 6.57299 29.8565 6.5571C29.8189 6.54122 29.7785 6.53307 29.7377 6.53311H27.7527C27.7118 6.53307 27.6714 6.54122 27.6338 6.5571C27.5963 6.57299 27.5623 6.59627 27.5341 6.62551C27.5058 6.65476 27.4838 6.68936 27.4694 6.72727C27.455 6.76518 27.4485 6.80559 27.4503 6.84606V8.47611H27.2268C26.8241 8.59302 26.436 8.75488 26.07 8.9586L25.8728 9.06295L24.716 7.90233C24.66 7.84678 24.5849 7.81418 24.5057 7.81104C24.4225 7.81345 24.343 7.84592 24.2822 7.90233L22.9676 9.20637C22.9378 9.23506 22.9142 9.26955 22.8983 9.30769C22.8825 9.34584 22.8748 9.38683 22.8756 9.42808C22.8739 9.50509 22.9022 9.57981 22.9545 9.63673L24.1245 10.7973L24.0193 10.9929C23.8138 11.3605 23.6507 11.7498 23.5329 12.1535V12.3752H21.8108C21.7306 12.3752 21.6537 12.4068 21.597 12.463C21.5403 12.5193 21.5085 12.5956 21.5085 12.6751V14.566C21.5117 14.6445 21.5446 14.7189 21.6006 14.7745C21.6566 14.8301 21.7317 14.8627 21.8108 14.8659H23.4672V15.0876C23.585 15.4871 23.7482 15.8721 23.9536 16.2352L24.0587 16.4308L22.9019 17.5913C22.8717 17.6169 22.8477 17.649 22.8317 17.6852C22.8158 17.7213 22.8083 17.7606 22.8099 17.8C22.8061 17.8812 22.8344 17.9608 22.8888 18.0217L24.2033 19.3257C24.2317 19.356 24.2664 19.3799 24.305 19.3956C24.3436 19.4114 24.3851 19.4187 24.4268 19.417C24.4665 19.4186 24.5061 19.4111 24.5425 19.3953C24.579 19.3795 24.6113 19.3557 24.6371 19.3257L25.8597 18.1782Z"" fill=""white"" stroke=""white"" stroke-width=""0.25"" stroke-miterlimit=""10""/><path d=""M28.6991 16.2918C28.1604 16.2943 27.633 16.1382 27.1838 15.8432C26.7346 15.5482 26.3838 15.1275 26.1758 14.6345C25.9678 14.1415 25.912 13.5983 26.0155 13.0738C26.119 12.5494 26.3772 12.0672 26.7572 11.6883C27.1372 11.3095 27.6221 11.0511 28.1503 10.9459C28.6785 10.8407 29.2263 10.8934 29.7243 11.0973C30.2223 11.3012 30.648 11.6472 30.9476 12.0914C31.2472 12.5356 31.4072 13.058 31.4072 13.5924C31.4072 14.3061 31.1223 14.9907 30.6148 15.4965C30.1073 16.0024 29.4186 16.2883 28.6991 16.2918V16.2918ZM28.6991 11.4798C28.2769 11.4747 27.8626 11.5942 27.5089 11.8231C27.1553 12.0521 26.8782 12.3802 26.713 12.7657C26.5478 13.1513 26.5018 13.5768 26.581 13.9883C26.6602 14.3998 26.8609 14.7787 27.1577 15.0767C27.4544 15.3748 27.8338 15.5786 28.2476 15.6623C28.6614 15.7459 29.091 15.7056 29.4816 15.5465C29.8723 15.3874 30.2065 15.1167 30.4416 14.7688C30.6768 14.4208 30.8024 14.0113 30.8025 13.5924C30.8025 13.0366 30.5817 12.5032 30.188 12.1077C29.7943 11.7123 29.2594 11.4867 28.6991 11.4798V11.4798Z"" fill=""white"" stroke=""white"" stroke-width=""0.25"" stroke-miterlimit=""10""/></svg>";
    /// <summary>
    /// Passed as the Icon of the "groups" nav link. Its fill and stroke use `currentColor`, so it
    /// follows the link's color state the way deviceIcon does.
    /// </summary>
    string userIcon = @"<svg width=""24"" height=""20"" viewBox=""0 0 40 33"" fill=""none""><path d=""M14.2702 13.9809L14.2702 13.9809V13.973C14.2702 10.7153 16.8585 8.08477 20.1032 8.08477C23.2984 8.08477 25.9362 10.718 25.9362 13.973C25.9362 17.2308 23.348 19.8613 20.1032 19.8613C16.852 19.8613 14.2193 17.223 14.2702 13.9809ZM17.0442 22.827H23.1745C27.7508 22.827 31.4031 26.2998 31.4031 30.515C31.4031 31.1189 30.8769 31.6551 30.1586 31.6551H10.0601C9.34185 31.6551 8.81563 31.1189 8.81563 30.515C8.81563 26.2998 12.468 22.827 17.0442 22.827ZM36.3172 5.61914C36.3172 8.05679 34.3408 10.0332 31.9031 10.0332C29.4643 10.0332 27.4891 8.05687 27.4891 5.61914C27.4891 3.18149 29.4655 1.20508 31.9031 1.20508C34.3419 1.20508 36.3172 3.18141 36.3172 5.61914ZM9.66085 12.9988C10.2618 12.9988 10.8086 13.0811 11.3048 13.2883C11.2764 13.5017 11.2493 13.739 11.2493 13.973C11.2493 15.7991 11.8253 17.4778 12.7783 18.8785H1.53545C1.24184 18.8785 0.953125 18.6154 0.953125 18.2299C0.953125 15.315 3.17871 12.9988 5.86351 12.9988H9.66085ZM12.7297 5.61914C12.7297 8.05679 10.7533 10.0332 8.31563 10.0332C5.87798 10.0332 3.90156 8.05679 3.90156 5.61914C3.90156 3.18149 5.87798 1.20508 8.31563 1.20508C10.7544 1.20508 12.7297 3.18141 12.7297 5.61914ZM30.5554 12.9988H34.354C37.0424 12.9988 39.2656 15.3149 39.2656 18.2299C39.2656 18.6144 38.9771 18.8785 38.6808 18.8785H27.4248C28.376 17.4782 28.951 15.7994 28.951 13.973C28.951 13.7497 28.9251 13.5205 28.8978 13.3142C29.4186 13.1121 29.9747 12.9988 30.5554 12.9988Z"" fill=""currentColor"" stroke=""currentColor""/></svg>";
    /// <summary>
    /// Drawer visibility. ToggleDrawer writes it, the drawer's OpenChanged callback writes it, and
    /// the drawer's Open attribute reads it on every render. It starts false, so the drawer is
    /// closed on first load.
    /// </summary>
    private bool open = false;

    /// <summary>
    /// Unlike the other icons, this value holds only path elements with no svg wrapper. It is
    /// handed to MudIconButton as the menu button's icon.
    /// </summary>
    private const string MenuIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M3 18h18v-2H3v2zm0-5h18v-2H3v2zm0-7v2h18V6H3z\"/>";

    /// <summary>
    /// Icon for the "supports" nav link. The string contains CR/LF escapes between elements, which
    /// become whitespace inside the markup.
    /// </summary>
    private const string SupportIcon = "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 35 34\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M17.7178 2.76797C12.4816 2.76797 8.23645 7.01294 8.23645 12.2494V23.7914C8.23645 24.4743 7.68298 25.0281 6.99977 25.0281C6.5962 25.0281 6.23791 24.8349 6.01206 24.5359C5.55438 24.6794 5.0553 24.7211 4.54409 24.6358C2.39292 24.2773 0.816406 22.4165 0.816406 20.2357V15.8049C0.816406 13.6242 2.39292 11.7631 4.54409 11.4048C4.97361 11.333 5.39485 11.3509 5.78988 11.4437C6.20422 5.21701 11.3861 0.294556 17.7178 0.294556C24.0495 0.294556 29.2316 5.21694 29.6457 11.4437C30.0407 11.3509 30.4619 11.333 30.8915 11.4048C33.0426 11.7631 34.6191 13.6241 34.6191 15.8049V20.2357C34.6191 22.4164 33.0426 24.2772 30.8915 24.6358C30.4012 24.7175 29.9217 24.6825 29.4795 24.553C28.7591 27.7642 26.0911 30.2776 22.7038 30.7011L22.1561 30.7695C21.8003 32.2069 20.5018 33.2727 18.9545 33.2727H16.4812C14.6599 33.2727 13.1833 31.7961 13.1833 29.9748C13.1833 28.1535 14.6599 26.6772 16.4812 26.6772H18.9545C20.173 26.6772 21.2369 27.3378 21.808 28.3205L22.3971 28.2468C25.1403 27.9039 27.1991 25.5719 27.1991 22.807V12.2494C27.1991 7.01309 22.9541 2.76798 17.7177 2.76798L17.7178 2.76797Z\" fill=\"currentColor\"/>\r\n</svg>\r\n";

    /// <summary>
    /// Click handler for the app-bar menu button. The callback is created with this component as
    /// its receiver, so the component re-renders after the flip and the drawer receives the new
    /// Open value. Two clicks return the drawer to its starting state.
    /// </summary>
    private void ToggleDrawer()
    {
        open = !open;
    }

    /// <summary>
    /// Sequence numbers are fixed literals so that Blazor's diff can match frames between renders.
    /// A number must stay tied to its source position, which is why none of them are computed or
    /// reused in loops. Each Open call needs a matching Close in reverse order, or the frame tree
    /// is malformed.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Outermost wrapper element. It stays open until the final CloseElement, after the
        // cascading component has been closed.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "layout-mobile");

        // Any descendant that declares a cascading parameter named "ScreenType" of type ScreenType
        // receives Mobile. The Name attribute has to match on the consuming side for the value to
        // arrive.
        builder.OpenComponent<CascadingValue<ScreenType>>(3);
        builder.AddAttribute(4, "Value", ScreenType.Mobile);
        builder.AddAttribute(5, "Name", "ScreenType");
        // The nested RenderFragment lambdas run when each child component renders its content, not
        // when this method runs. Values like `open`, `IsLoading` and the localized strings are
        // therefore read at that point.
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(cascade =>
        {
            cascade.OpenComponent<MudLayout>(7);
            cascade.AddAttribute(8, "ChildContent", (RenderFragment)(layout =>
            {
                // An Elevation of 0 renders the app bar flat, with no shadow.
                layout.OpenComponent<MudAppBar>(9);
                layout.AddAttribute(10, "Elevation", 0);
                layout.AddAttribute(11, "ChildContent", (RenderFragment)(appBar =>
                {
                    // ScaleDown with Center positioning shrinks the logo to fit the bar when it is
                    // too large and keeps its natural size otherwise.
                    appBar.OpenComponent<MudImage>(12);
                    appBar.AddAttribute(13, "Src", "images/logo-menu2.png");
                    appBar.AddAttribute(14, "ObjectPosition", ObjectPosition.Center);
                    appBar.AddAttribute(15, "ObjectFit", ObjectFit.ScaleDown);
                    appBar.CloseComponent();

                    // The spacer takes up the free space, which pushes the notification button and
                    // the menu button to the far end of the bar after the logo.
                    appBar.OpenComponent<MudSpacer>(17);
                    appBar.CloseComponent();

                    appBar.OpenComponent<NotificationButton>(19);
                    appBar.CloseComponent();

                    // Edge.Start adjusts the button's margin on its start side.
                    appBar.OpenComponent<MudIconButton>(21);
                    appBar.AddAttribute(22, "Icon", MenuIcon);
                    appBar.AddAttribute(23, "Edge", Edge.Start);
                    // Wraps ToggleDrawer in an EventCallback that targets this component, so the
                    // handler is followed by a re-render of this layout.
                    appBar.AddAttribute(24, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDrawer));
                    appBar.CloseComponent();
                }));
                layout.CloseComponent();

                // The drawer takes 70% of the available width. The mud-drawer-mobile class is
                // available for mobile-specific styling.
                layout.OpenComponent<MudDrawer>(26);
                layout.AddAttribute(27, "Width", "70%");
                layout.AddAttribute(28, "Class", "mud-drawer-mobile");
                layout.AddAttribute(29, "Breakpoint", Breakpoint.Xl);
                layout.AddAttribute(30, "Elevation", 1);
                // With a Persistent variant, the drawer stays shown or hidden according to Open
                // instead of being closed automatically by outside clicks.
                layout.AddAttribute(31, "Variant", DrawerVariant.Persistent);
                // Together with the following OpenChanged callback, this forms a two-way binding.
                // The drawer reports its own state changes back into `open`, so the next
                // ToggleDrawer flips from the drawer's actual state.
                layout.AddAttribute(32, "Open", open);
                layout.AddAttribute(33, "OpenChanged", EventCallback.Factory.Create<bool>(this, value => { open = value; }));
                layout.AddAttribute(34, "ChildContent", (RenderFragment)(drawer =>
                {
                    // The user menu and culture selector take no parameters here and are rendered
                    // at the top of the drawer, above the navigation links.
                    drawer.OpenComponent<UserDropdownMenu>(35);
                    drawer.CloseComponent();

                    drawer.OpenComponent<CultureSelector>(36);
                    drawer.CloseComponent();

                    drawer.OpenComponent<MudSpacer>(37);
                    drawer.CloseComponent();

                    // The three links follow the same pattern: a menu-link class, a relative Href,
                    // an icon, prefix matching and an h2 MudText caption. Adding a link means
                    // repeating that block with new, unused sequence numbers.
                    drawer.OpenComponent<MudNavMenu>(39);
                    drawer.AddAttribute(40, "Color", Color.Info);
                    drawer.AddAttribute(41, "ChildContent", (RenderFragment)(menu =>
                    {
                        menu.OpenComponent<MudNavLink>(42);
                        menu.AddAttribute(43, "Class", "menu-link");
                        menu.AddAttribute(44, "Href", "devices");
                        menu.AddAttribute(45, "Icon", deviceIcon);
                        // Prefix matching marks the link active for any URL that starts with its
                        // Href. For example, both "devices" and "devices/42" highlight this entry.
                        menu.AddAttribute(46, "Match", NavLinkMatch.Prefix);
                        menu.AddAttribute(47, "ChildContent", (RenderFragment)(link =>
                        {
                            link.OpenComponent<MudText>(48);
                            link.AddAttribute(49, "Typo", Typo.h2);
                            // The caption is looked up by the localizer key "devices" each time
                            // the fragment renders, so a culture change shows up on the next
                            // render.
                            link.AddAttribute(50, "ChildContent", (RenderFragment)(text => text.AddContent(51, Loc["devices"].Value)));
                            link.CloseComponent();
                        }));
                        menu.CloseComponent();

                        // The Href "groups" is relative, so it is resolved against the app's base
                        // URI. With Prefix matching, sub-pages under groups keep this entry
                        // highlighted.
                        menu.OpenComponent<MudNavLink>(53);
                        menu.AddAttribute(54, "Class", "menu-link");
                        menu.AddAttribute(55, "Href", "groups");
                        menu.AddAttribute(56, "Icon", userIcon);
                        menu.AddAttribute(57, "Match", NavLinkMatch.Prefix);
                        menu.AddAttribute(58, "ChildContent", (RenderFragment)(link =>
                        {
                            link.OpenComponent<MudText>(59);
                            link.AddAttribute(60, "Typo", Typo.h2);
                            link.AddAttribute(61, "ChildContent", (RenderFragment)(text => text.AddContent(62, Loc["groups"].Value)));
                            link.CloseComponent();
                        }));
                        menu.CloseComponent();

                        // The support link points at "supports" but takes its caption from the
                        // "support.title" key, so the route and the text key are independent.
                        menu.OpenComponent<MudNavLink>(64);
                        menu.AddAttribute(65, "Class", "menu-link");
                        menu.AddAttribute(66, "Href", "supports");
                        menu.AddAttribute(67, "Icon", SupportIcon);
                        menu.AddAttribute(68, "Match", NavLinkMatch.Prefix);
                        menu.AddAttribute(69, "ChildContent", (RenderFragment)(link =>
                        {
                            link.OpenComponent<MudText>(70);
                            link.AddAttribute(71, "Typo", Typo.h2);
                            link.AddAttribute(72, "ChildContent", (RenderFragment)(text => text.AddContent(73, Loc["support.title"].Value)));
                            link.CloseComponent();
                        }));
                        menu.CloseComponent();
                    }));
                    drawer.CloseComponent();

                    // Two trailing spacers follow the navigation menu and add empty space at the
                    // bottom of the drawer.
                    drawer.OpenComponent<MudSpacer>(75);
                    drawer.CloseComponent();

                    drawer.OpenComponent<MudSpacer>(77);
                    drawer.CloseComponent();
                }));
                layout.CloseComponent();

                // The main content area that sits beside or below the drawer inside MudLayout, and
                // it hosts the routed page.
                layout.OpenComponent<MudMainContent>(79);
                layout.AddAttribute(80, "class", "mud-main");
                layout.AddAttribute(81, "ChildContent", (RenderFragment)(main =>
                {
                    main.OpenComponent<MudPaper>(82);
                    main.AddAttribute(83, "class", "d-flex flex-column bg-layout-mobile");
                    main.AddAttribute(84, "ChildContent", (RenderFragment)(paper =>
                    {
                        paper.OpenElement(85, "div");
                        paper.AddAttribute(86, "class", "main-content");
                        // IsLoading is read when MudPaper renders this fragment. Toggling the
                        // parameter therefore only changes the overlay after a new render pass
                        // reaches this point.
                        if (IsLoading)
                        {
                            // The blur element is empty and comes before the spinner and the page
                            // container. Any visual effect on the page below comes from the
                            // loading-blur class.
                            paper.OpenElement(87, "div");
                            paper.AddAttribute(88, "class", "loading-blur");
                            paper.CloseElement();
                            paper.OpenComponent<LoadingSpinner>(89);
                            paper.CloseComponent();
                        }
                        // flex-grow-1 lets the container fill the remaining height of the
                        // flex-column paper. The small top and bottom padding keeps the page off
                        // the paper's edges.
                        paper.OpenComponent<MudContainer>(90);
                        paper.AddAttribute(91, "Class", "d-flex flex-column flex-grow-1 pt-1 pb-1");
                        // Body is the page fragment supplied by the router through
                        // LayoutComponentBase. It is added here as content, so the page renders
                        // inside this container.
                        paper.AddAttribute(92, "ChildContent", (RenderFragment)(container => container.AddContent(93, Body)));
                        paper.CloseComponent();
                        // Closes the main-content div opened inside the paper fragment. The
                        // loading overlay and the container are both its children.
                        paper.CloseElement();
                    }));
                    main.CloseComponent();
                }));
                layout.CloseComponent();
            }));
            // Closes MudLayout, which ends the cascading value's child content. The app bar,
            // drawer and main content are all inside the cascade.
            cascade.CloseComponent();
        }));
        // Closes the CascadingValue component. The outer wrapper element is still open until the
        // next line.
        builder.CloseComponent();

        // Closes the layout-mobile wrapper opened at the start, which balances the first
        // OpenElement call.
        builder.CloseElement();
    }
}
