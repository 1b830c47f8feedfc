/*
 * Shows one application's details for a single device and lets the user install, update or
 * uninstall it and extend its trial. The culture is read once through JavaScript on first load and
 * used for the localized description, while trial dates are moved between UTC and the device's
 * time zone. Each action first checks model support and dependency or dependant lists through the
 * app service. It then fills one shared dialog-parameter object and shows a proceed dialog. After
 * a successful service call it tells the parent through a callback with an integer value. Busy
 * flags mark which action is running.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.DialogParameters;
using Torrinix.AdminPortal.Services.App;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Actors.Devices.Selmelix;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Apps
{	
	[Authorize]
	[Layout(typeof(MainLayout))]
	public partial class AppDetail : SelmelixComponent
	{
		/// <summary>
		/// One instance is reused for every dialog; each call to UpdateAppDialogParameters
		/// overwrites its action, both requirement flags and the app, so nothing from a previous
		/// dialog carries over.
		/// </summary>
		private readonly AppDialogParameters appDialogParameters = new();
		private string culture = string.Empty;
		private MudDatePicker datePicker = new();

		/// <summary>
		/// Defaults to an empty application so the computed properties can read it before the
		/// parent supplies a real one.
		/// </summary>
		[Parameter] public Application AppSelected { get; set; } = new();
		[Parameter] public Guid DeviceGuid { get; set; } = Guid.Empty;
		/// <summary>
		/// Lower-cased and matched by UpdateAsync; InstallAsync instead checks the Model enum's
		/// name, so the two actions take the device model from different parameters.
		/// </summary>
		[Parameter] public string DeviceModel { get; set; } = string.Empty;
		[Parameter] public DeviceModel Model { get; set; } = Torrinix.Actors.Devices.Selmelix.DeviceModel.R16;
		/// <summary>
		/// IANA zone name used by every date conversion in this component; the default applies when
		/// the parent passes none.
		/// </summary>
		[Parameter] public string DeviceTimeZone { get; set; } = "America/Toronto";
		[Parameter] public int ActivePanel { get; set; } = 0;
		/// <summary>
		/// Invoked after a successful install or update with Overview (0) and after a successful
		/// uninstall with 1.
		/// </summary>
		[Parameter] public EventCallback<int> OnAppsUpdated { get; set; }
		[Inject] protected IAppService AppService { get; set; } = null!;

		public const int Overview = 0;
		private string AboutInfoStr => AppSelected.AboutInfo.GetCultureDescription(culture);
		/// <summary>
		/// True only when a date is picked and it differs from the current end; for example,
		/// opening the panel seeds the picker with the current end, so this stays false until the
		/// user picks another day.
		/// </summary>
		private bool CanSetTrial => extendedEndDateLocal.HasValue && extendedEndDateLocal != CurrentTrialEnd;
		/// <summary>
		/// Converts the stored UTC end to Unix seconds, then to device-local time, and keeps only
		/// the date, so comparisons with the picker work at day granularity; null when the app has
		/// no installation.
		/// </summary>
		private DateTime? CurrentTrialEnd => AppSelected.Installation?.TrialEndDateUtc.ToUnixTimeSeconds().GetDeviceLocalTime(DeviceTimeZone).Date;
		private string InstalledTimeStr => AppSelected.Installation?.InstalledDateTime.DeviceLocalDateTime("ddd, MMM dnn yyyy", DeviceTimeZone) ?? string.Empty;
		/// <summary>
		/// Day chosen in the trial picker, in device-local time; null when nothing is selected.
		/// </summary>
		private DateTime? extendedEndDateLocal;
		/// <summary>
		/// Trial start in device-local days, paired with the latest version's trial length in
		/// IsExtended.
		/// </summary>
		private DateTime? OriginalTrialStart => AppSelected.Installation?.TrialStartDateUtc.ToUnixTimeSeconds().GetDeviceLocalTime(DeviceTimeZone).Date;
		private bool setTrialOpen;
		private bool installing;
		private bool uninstalling;
		private bool updating;

		/// <summary>
		/// Inline SVG markup held as a constant string.
		/// </summary>
		private const string DeveloperIcon = "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 62 51\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M26.1786 18.5866H26.1853C26.7608 18.5865 27.3305 18.473 27.8621 18.2527C28.3937 18.0323 28.8767 17.7094 29.2835 17.3024C29.6903 16.8954 30.0129 16.4123 30.233 15.8806C30.4531 15.3489 30.5663 14.779 30.5662 14.2036C30.566 13.6281 30.4525 13.0584 30.2322 12.5268C30.0118 11.9952 29.6889 11.5122 29.2819 11.1054C28.8749 10.6986 28.3918 10.376 27.8601 10.1559C27.3284 9.93581 26.7586 9.82261 26.1831 9.82275H26.181C25.6056 9.82259 25.0357 9.93577 24.504 10.1558C23.9723 10.3759 23.4892 10.6985 23.0822 11.1053C22.2602 11.9269 21.7982 13.0413 21.7979 14.2035C21.7975 15.3656 22.2589 16.4803 23.0804 17.3023C23.902 18.1243 25.0164 18.5863 26.1786 18.5866H26.1786Z\" fill=\"#777A7F\"/>\r\n<path d=\"M33.8213 26.1286C33.4266 24.7323 32.5883 23.5024 31.433 22.6246C30.2778 21.7467 28.8683 21.2685 27.4173 21.2622H24.9564C21.285 21.2622 18.3213 24.2645 18.3213 27.9369V35.2443H27.9705C27.9188 34.8595 27.8923 34.4718 27.8913 34.0836C27.8932 32.2964 28.4711 30.5573 29.5393 29.1243C30.6075 27.6914 32.109 26.6409 33.8213 26.1286Z\" fill=\"#777A7F\"/>\r\n<path d=\"M36.168 26.5972C34.6898 26.5972 33.2449 27.0355 32.0159 27.8567C30.7868 28.6779 29.8289 29.8451 29.2632 31.2108C28.6976 32.5764 28.5496 34.0791 28.8379 35.5289C29.1263 36.9786 29.8381 38.3103 30.8833 39.3555C31.9285 40.4007 33.2602 41.1125 34.71 41.4009C36.1597 41.6892 37.6624 41.5412 39.028 40.9756C40.3937 40.4099 41.5609 39.452 42.3821 38.223C43.2033 36.9939 43.6417 35.549 43.6417 34.0708C43.6394 32.0894 42.8513 30.1897 41.4502 28.7886C40.0491 27.3875 38.1494 26.5994 36.168 26.5972ZM34.5289 36.3656C34.5704 36.3981 34.605 36.4386 34.6308 36.4845C34.6566 36.5305 34.6731 36.5811 34.6794 36.6334C34.6856 36.6858 34.6815 36.7388 34.6673 36.7896C34.653 36.8403 34.6289 36.8878 34.5964 36.9292C34.5638 36.9707 34.5233 37.0053 34.4774 37.0311C34.4314 37.0569 34.3808 37.0734 34.3285 37.0797C34.2761 37.0859 34.2231 37.0818 34.1723 37.0676C34.1216 37.0533 34.0741 37.0292 34.0327 36.9966L30.6758 34.3571C30.628 34.3195 30.5894 34.2716 30.5628 34.217C30.5363 34.1623 30.5225 34.1023 30.5225 34.0416C30.5225 33.9808 30.5363 33.9208 30.5628 33.8662C30.5894 33.8115 30.628 33.7636 30.6758 33.726L34.0327 31.0865C34.0741 31.0539 34.1216 31.0298 34.1723 31.0156C34.2231 31.0013 34.2762 30.9972 34.3285 31.0035C34.3808 31.0097 34.4314 31.0262 34.4774 31.052C34.5234 31.0779 34.5638 31.1125 34.5964 31.1539C34.629 31.1954 34.6531 31.2428 34.6673 31.2936C34.6816 31.3443 34.6857 31.3974 34.6794 31.4497C34.6731 31.5021 34.6566 31.5527 34.6308 31.5986C34.605 31.6446 34.5704 31.685 34.5289 31.7176L31.5733 34.0416L34.5289 36.3656ZM37.1095 30.1865L35.9181 38.0594C35.9021 38.1647 35.845 38.2593 35.7592 38.3224C35.6735 38.3855 35.5662 38.412 35.461 38.3961C35.3557 38.3801 35.2611 38.323 35.198 38.2373C35.1348 38.1515 35.1083 38.0442 35.1243 37.939L36.3158 30.0665C36.3238 30.0143 36.3418 29.9643 36.3691 29.9192C36.3963 29.874 36.4322 29.8347 36.4747 29.8035C36.5171 29.7722 36.5653 29.7496 36.6165 29.737C36.6677 29.7243 36.7208 29.7219 36.7729 29.7298C36.8251 29.7377 36.8751 29.7558 36.9202 29.783C36.9654 29.8103 37.0047 29.8462 37.0359 29.8886C37.0672 29.9311 37.0898 29.9792 37.1024 30.0304C37.1151 30.0816 37.1175 30.1348 37.1096 30.1869L37.1095 30.1865ZM41.7111 34.0416C41.7111 34.1023 41.6973 34.1623 41.6708 34.217C41.6442 34.2716 41.6056 34.3195 41.5579 34.3571L38.2011 36.9966C38.1174 37.0624 38.011 37.0923 37.9053 37.0797C37.7996 37.067 37.7032 37.0129 37.6374 36.9292C37.5716 36.8455 37.5417 36.7391 37.5544 36.6334C37.567 36.5277 37.6211 36.4314 37.7048 36.3656L40.6605 34.0416L37.7048 31.7176C37.6211 31.6518 37.567 31.5555 37.5544 31.4497C37.5417 31.344 37.5716 31.2376 37.6374 31.1539C37.7032 31.0702 37.7996 31.0161 37.9053 31.0035C38.011 30.9908 38.1174 31.0207 38.2011 31.0865L41.558 33.7259C41.6058 33.7635 41.6444 33.8114 41.671 33.8661C41.6975 33.9208 41.7113 33.9808 41.7113 34.0416H41.7111Z\" fill=\"#777A7F\"/>\r\n<rect x=\"1.43408\" y=\"0.949707\" width=\"59.0947\" height=\"49.4692\" rx=\"7.5\" stroke=\"#BFBFBF\"/>\r\n</svg>\r\n";

		private const string CostIcon = "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 61 51\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<rect x=\"0.574707\" y=\"0.949707\" width=\"59.0947\" height=\"49.4692\" rx=\"7.5\" stroke=\"#BFBFBF\"/>\r\n<path d=\"M15.0938 29.7147C14.9304 30.2377 15.1265 30.8261 15.5515 31.153L18.6897 33.4414C18.9185 33.6048 19.082 33.8336 19.1474 34.0952L20.3569 37.7564C20.5204 38.2795 21.0434 38.6391 21.5991 38.6391H25.4566C25.7181 38.6391 26.0123 38.7371 26.2084 38.9006L29.3467 41.1889C29.8043 41.5158 30.4255 41.5158 30.8831 41.1889L34.0214 38.9006C34.2502 38.7371 34.5117 38.6391 34.7732 38.6391H38.6307C39.1864 38.6391 39.6768 38.2795 39.8729 37.7564L41.0824 34.0952C41.1805 33.8336 41.344 33.6048 41.5401 33.4414L44.6783 31.153C45.136 30.8261 45.3321 30.2377 45.136 29.7147L43.9265 26.0534C43.8284 25.7919 43.8284 25.4977 43.9265 25.2361L45.1687 21.5422C45.3321 21.0191 45.136 20.4307 44.711 20.1038L41.5728 17.8155C41.344 17.652 41.1805 17.4232 41.1151 17.1617L39.9056 13.5004C39.7421 12.9773 39.2191 12.6178 38.6634 12.6178H34.7732C34.5117 12.6178 34.2175 12.5197 34.0214 12.3562L30.8831 10.0679C30.4255 9.74103 29.8043 9.74103 29.3467 10.0679L26.2084 12.3562C25.9796 12.5197 25.7181 12.6178 25.4566 12.6178H21.5991C21.0434 12.6178 20.553 12.9773 20.3569 13.5004L19.1474 17.1617C19.0493 17.4232 18.8859 17.652 18.6897 17.8155L15.5515 20.1038C15.0938 20.4307 14.8977 21.0191 15.0938 21.5422L16.3033 25.2034C16.4014 25.465 16.4014 25.7592 16.3033 26.0207L15.0938 29.7147ZM25.3258 31.055C25.4566 30.5973 25.5873 30.1397 25.7181 29.7147C25.8815 29.1916 26.0123 29.1263 26.5026 29.3878C27.3199 29.8127 28.1698 30.0416 29.0852 30.1723C29.6736 30.2377 30.2293 30.1723 30.7851 29.9435C31.7984 29.4858 31.9619 28.3417 31.112 27.6225C30.8177 27.3937 30.4908 27.1975 30.1313 27.0668C29.2486 26.6745 28.3333 26.3803 27.4834 25.8899C26.1104 25.0727 25.2604 23.9612 25.3585 22.294C25.4566 20.4307 26.5353 19.2538 28.2352 18.6327C28.9544 18.3712 28.9544 18.3712 28.9544 17.652C28.9544 17.3905 28.9544 17.1617 28.9544 16.9002C28.9544 16.3444 29.0525 16.2464 29.6082 16.2464C29.7717 16.2464 29.9678 16.2464 30.1313 16.2464C31.3081 16.2464 31.3081 16.2464 31.3081 17.4232C31.3081 18.2731 31.3081 18.2731 32.158 18.4039C32.7792 18.502 33.4003 18.6981 33.9887 18.9596C34.3156 19.0904 34.4463 19.3192 34.3483 19.6788C34.1848 20.2019 34.0541 20.6922 33.8906 21.2153C33.7272 21.7056 33.5964 21.771 33.1387 21.5422C32.2234 21.0845 31.2427 20.921 30.2293 20.9537C29.9678 20.9537 29.7063 21.0191 29.4448 21.1172C28.5621 21.5095 28.4314 22.4575 29.1832 23.0786C29.5755 23.3728 30.0005 23.6016 30.4582 23.7978C31.2427 24.1247 32.0273 24.4189 32.7791 24.8439C35.1328 26.1515 35.7866 29.1263 34.1194 31.1204C33.531 31.8395 32.7465 32.3299 31.8311 32.5914C31.4389 32.6895 31.2427 32.9183 31.2754 33.3106C31.3081 33.7029 31.2754 34.1278 31.2754 34.5201C31.2754 34.8797 31.0793 35.0759 30.7197 35.0759C30.2947 35.0759 29.837 35.0759 29.4121 35.0759C29.0198 35.0759 28.8563 34.847 28.8563 34.4874C28.8563 34.1932 28.8563 33.899 28.8563 33.6048C28.8563 32.951 28.8236 32.9183 28.2025 32.8202C27.3853 32.6895 26.6007 32.4933 25.8815 32.1664C25.2277 31.8068 25.1624 31.6761 25.3258 31.055Z\" fill=\"#777A7F\"/>\r\n</svg>\r\n";

		private const string PeriodIcon = "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 61 51\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<rect x=\"1.32422\" y=\"0.949707\" width=\"59.0947\" height=\"49.4692\" rx=\"7.5\" stroke=\"#BFBFBF\"/>\r\n<path d=\"M36.6873 18.3155C36.49 18.1596 36.4565 17.8722 36.6123 17.6748C36.7681 17.4775 37.0556 17.444 37.2529 17.5998C38.2759 18.4082 39.142 19.4066 39.8028 20.5522C40.4416 21.6668 40.8766 22.895 41.0649 24.2001C41.1002 24.45 40.9267 24.682 40.6768 24.7173C40.4268 24.7527 40.1949 24.5792 40.1595 24.3292C39.9875 23.1381 39.5925 22.0199 39.0121 21.0082C38.4072 19.9614 37.618 19.051 36.6873 18.3155ZM29.8187 17.9436C29.6636 18.143 29.3758 18.1791 29.1763 18.024C28.9768 17.8689 28.9408 17.5811 29.0959 17.3816L29.8977 16.3492C27.6952 16.5761 25.7182 17.5656 24.2357 19.0477C22.5382 20.7456 21.4875 23.092 21.4875 25.6833C21.4875 28.275 22.5382 30.6214 24.2357 32.3192C25.9335 34.0167 28.2803 35.0675 30.8716 35.0675C33.2188 35.0675 35.3635 34.2072 37.0073 32.786C38.6745 31.3439 39.8295 29.3239 40.1595 27.0378C40.1949 26.7878 40.4268 26.6143 40.6768 26.6496C40.9267 26.685 41.1002 26.9169 41.0649 27.1669C40.7027 29.676 39.4349 31.8936 37.6046 33.4764C35.7982 35.0383 33.4439 35.9837 30.8716 35.9837C28.0278 35.9837 25.4516 34.8305 23.5879 32.9671C21.7244 31.1033 20.5713 28.5278 20.5713 25.6833C20.5713 22.8395 21.7244 20.2637 23.5879 18.3999C25.1768 16.8113 27.2833 15.7389 29.6319 15.4572L28.7709 14.7888C28.5714 14.6348 28.5346 14.3477 28.6886 14.1482C28.8427 13.9487 29.1298 13.9119 29.3293 14.066L31.2702 15.6156C31.294 15.6578 31.3106 15.7025 31.2241 16.1339L29.8187 17.9436ZM31.3297 24.0926C31.6021 24.1716 31.8459 24.3184 32.0411 24.5139C32.3415 24.8122 32.5273 25.2266 32.5273 25.6833C32.5273 25.8193 32.5107 25.9517 32.4797 26.0779L33.5582 26.6965C33.7775 26.8217 33.8533 27.1016 33.7281 27.3209C33.6029 27.5402 33.323 27.616 33.1037 27.4908L32.018 26.8762C31.7153 27.1647 31.3131 27.3393 30.8716 27.3393C30.4146 27.3393 30.0002 27.1535 29.7008 26.8542C29.4014 26.5548 29.2156 26.1403 29.2156 25.6833C29.2156 25.2277 29.4018 24.8136 29.7019 24.5139C29.8963 24.318 30.1405 24.1708 30.4135 24.0922V20.0458C30.4135 19.7929 30.6188 19.5877 30.8716 19.5877C31.1245 19.5877 31.3297 19.7929 31.3297 20.0458V24.0926ZM31.3943 25.1595C31.2645 25.0286 31.0837 24.9471 30.8608 24.9438C30.6603 24.9471 30.4796 25.0297 30.3486 25.1606C30.2141 25.293 30.1318 25.478 30.1318 25.6833C30.1318 25.8875 30.2152 26.0729 30.3486 26.2063C30.4821 26.3398 30.6675 26.4231 30.8716 26.4231C31.0671 26.4231 31.2446 26.3484 31.3849 26.2161C31.5278 26.0729 31.6111 25.8875 31.6111 25.6833C31.6111 25.4795 31.5278 25.2941 31.3943 25.1595ZM40.1649 16.39C37.7868 14.0122 34.5007 12.5405 30.8713 12.5405C27.2422 12.5405 23.9561 14.0119 21.578 16.39C19.1998 18.7682 17.7285 22.0546 17.7285 25.6837C17.7285 29.3127 19.1998 32.5988 21.578 34.9769C23.9561 37.3551 27.2422 38.8264 30.8713 38.8264C34.5004 38.8264 37.7868 37.3551 40.1649 34.9769C42.5431 32.5988 44.0144 29.3127 44.0144 25.6837C44.0144 22.0546 42.5431 18.7682 40.1649 16.39Z\" fill=\"#777A7F\"/>\r\n</svg>\r\n";

		protected override async Task OnInitializedAsync()
		{
			// Asks the browser-side blazorCulture.get function for the UI culture; a null reply
			// falls back to an empty string, which AboutInfoStr then passes on as the culture.
			string? result = await JsRuntime.InvokeAsync<string>("blazorCulture.get");
			culture = result ?? string.Empty;
		}

		protected override void OnParametersSet()
		{
			// Any new parameter set, such as the parent selecting another app, closes the trial
			// panel so it never stays open over a different installation.
			setTrialOpen = false;
		}

		private async Task ConfirmTrialPeriodAsync()
		{
			// Both an installation and a chosen day are required; otherwise no change is sent and
			// the method only toggles the panel.
			if (AppSelected.Installation != null && extendedEndDateLocal.HasValue)
			{
				// The chosen local day is pushed to its end of day before conversion to UTC, so
				// the trial covers that whole day in the device's zone. The value is written to
				// AppSelected before the service call, so it holds the requested date whatever the
				// result.
				AppSelected.Installation.TrialEndDateUtc = extendedEndDateLocal.Value.EndOfDay().ToUtcDate(DeviceTimeZone);

				if (await AppService.ExtendTrialPeriodAsync(DeviceGuid, AppSelected, AppSelected.Installation.TrialEndDateUtc))
				{
					Snackbar.Add(new MarkupString(Loc["trialPeriodExtension.successfully"].ToString()), Severity.Success);
				}
				else
				{
					Snackbar.Add(new MarkupString(Loc["trialPeriodExtension.failed"].ToString()), Severity.Error);
				}
			}
			// Called on every path; since the panel is open when this runs, toggling closes it.
			ToggleSetTrial();
		}

		/// <summary>
		/// Installs without a confirmation dialog: the only dialogs here explain why installation
		/// cannot go ahead.
		/// </summary>
		private async Task InstallAsync()
		{
			installing = true;
			ApplicationVersion latestVersion = AppSelected.LatestVersion;
			// Requirements are loaded before any check, so they are already set on the latest
			// version when a dialog opens with this app.
			latestVersion.SoftwareRequirements = await AppService.GetAppDependenciesAsync(AppSelected.LatestVersion.Id);

			// Model check comes first: when the device's enum name is not in the latest version's
			// model list, the dialog opens with the model requirement marked as unmet and the
			// install stops.
			if (!AppSelected.LatestVersion.Model.ContainsModel(Model.ToString()))
			{
				await OpenDialogAsync(Models.DialogParameters.ApplicationAction.Install, true, false);
				installing = false;
				return;
			}

			// The service returns the requirements the device does not yet satisfy; a non-empty
			// list stops the install.
			var dependancies = await AppService.CheckAppDependenciesAsync(DeviceGuid, AppSelected.LatestVersion.Id);
			if (dependancies.Any())
			{
				// Builds a text list such as "A version:1, B version:2" for the console log only;
				// the dialog receives the app, not this string.
				string dependenciesString = string.Join(", ", dependancies.Select(x => x.ApplicationName + " version:" + x.VersionNumber));
				await OpenDialogAsync(Models.DialogParameters.ApplicationAction.Install, false, true);
				Console.WriteLine($"Dependencies: {dependenciesString}");
				installing = false;
				return;
			}

			// Requests a re-render so the installing state shows while the install call is
			// pending.
			StateHasChanged();
			if (await AppService.InstallAppAsync(DeviceGuid, AppSelected))
			{
				// The parent is notified only when the service reports success; on failure the
				// flag is cleared and nothing else happens.
				await OnAppsUpdated.InvokeAsync(Overview);
			}

			installing = false;
		}

		/// <summary>
		/// Reports whether the trial was pushed past the standard length. The latest version
		/// computes the standard end from the original start; any positive gap counts. For example,
		/// a standard end one day before the current end gives 1 day and returns true.
		/// </summary>
		private bool IsExtended()
		{
			if (OriginalTrialStart is not null && CurrentTrialEnd is not null)
			{
				DateTimeOffset? StandardTrialEnd = AppSelected.LatestVersion.TrialEndTime(OriginalTrialStart.Value);
				if (StandardTrialEnd is not null)
				{
					// The DateTime converts to DateTimeOffset for the subtraction; both sides were
					// checked non-null, so Value is present.
					return (CurrentTrialEnd - StandardTrialEnd).Value.TotalDays > 0;
				}
			}
			// False when there is no installation, no trial dates, or the version gives no
			// standard end.
			return false;
		}

		/// <summary>
		/// Shows the proceed dialog with the shared parameters under the "DialogParameters" key and
		/// returns as soon as it is shown, without waiting for the user's choice.
		/// </summary>
		private async Task<IDialogReference> OpenDialogAsync()
		{
			DialogParameters parameters = new()
			{
				{ "DialogParameters", appDialogParameters }
			};
			return await DialogService.ShowAsync<AppProceedDialog>(string.Empty, parameters, AppProceedDialogOption);
		}

		/// <summary>
		/// Fills the shared parameters, opens the dialog and waits until it closes; callers that
		/// need the choice use this overload.
		/// </summary>
		private async Task<DialogResult?> OpenDialogAsync(Models.DialogParameters.ApplicationAction action, bool meetRequirement = true, bool meetModelRequirement = true)
		{
			UpdateAppDialogParameters(action, meetRequirement, meetModelRequirement);
			return await (await OpenDialogAsync()).Result;
		}

		private void ResetDateRange()
		{
			datePicker.ClearAsync();
		}

		/// <summary>
		/// Opening with an installation seeds the picker with the current trial end; closing, or
		/// opening without an installation, leaves the last chosen date as it was.
		/// </summary>
		private void ToggleSetTrial()
		{
			setTrialOpen = !setTrialOpen;

			if (AppSelected.Installation is null || !setTrialOpen)
			{
				return;
			}

			extendedEndDateLocal = CurrentTrialEnd;
		}

		/// <summary>
		/// The busy flag is set before any check, and every path below clears it again.
		/// </summary>
		private async Task UninstallAsync()
		{
			uninstalling = true;

			if (AppSelected.Installation is null)
			{
				uninstalling = false;
				return;
			}

			// Looks up installed apps that depend on the installed version; any hit blocks removal
			// and only shows an informational dialog.
			var dependants = await AppService.CheckAppDependantsAsync(DeviceGuid, AppSelected.Installation.VersionId);
			if (dependants.Any())
			{
				string dependantsString = string.Join(", ", dependants.Select(x => x.ApplicationName + " " + x.VersionNumber));
				await OpenDialogAsync(Models.DialogParameters.ApplicationAction.Uninstall, false, true);
				Console.WriteLine($"Dependants: {dependantsString}");
				uninstalling = false;
				return;
			}

			// Opens with both requirements met; only a non-cancelled result, with a non-null
			// value, starts the uninstall.
			DialogResult? result = await OpenDialogAsync(Models.DialogParameters.ApplicationAction.Uninstall);
			if (result is not null && !result.Canceled)
			{
				StateHasChanged();
				if (await AppService.UninstallAppAsync(DeviceGuid, AppSelected))
				{
					// Passes 1 rather than Overview, so the parent receives a different value
					// after an uninstall.
					await OnAppsUpdated.InvokeAsync(1);
				}

				uninstalling = false;
			}
			else
			{
				uninstalling = false;
			}
		}

		/// <summary>
		/// Sets all four fields on every call, so the dialog always reflects the action and app of
		/// the current request.
		/// </summary>
		private void UpdateAppDialogParameters(Models.DialogParameters.ApplicationAction action, bool meetRequirement, bool meetModelRequirement = true)
		{
			appDialogParameters.Action = action;
			appDialogParameters.MeetAppRequirement = meetRequirement;
			appDialogParameters.MeetModelRequirement = meetModelRequirement;
			appDialogParameters.AppSelected = AppSelected;
		}

		/// <summary>
		/// Checks run in this order: model support, dependants, missing dependencies, then
		/// confirmation. The first failing check opens an explanatory dialog and ends the update.
		/// </summary>
		private async Task UpdateAsync()
		{
			updating = true;

			ApplicationVersion latestVersion = AppSelected.LatestVersion;
			latestVersion.SoftwareRequirements = await AppService.GetAppDependenciesAsync(AppSelected.LatestVersion.Id);

			// Dependants are fetched before the model check but only acted on after it passes.
			var dependants = await AppService.CheckAppDependantsAsync(DeviceGuid, AppSelected.LatestVersion.Id);

			// Unlike InstallAsync, this matches the lower-cased DeviceModel string with
			// ContainsComplex.
			if (!AppSelected.LatestVersion.Model.ContainsComplex(DeviceModel.ToLower()))
			{
				await OpenDialogAsync(Models.DialogParameters.ApplicationAction.Update, true, false);
				updating = false;
				return;
			}

			if (dependants.Any())
			{
				string dependantsString = string.Join(", ", dependants.Select(x => x.ApplicationName + " " + x.VersionNumber));
				await OpenDialogAsync(Models.DialogParameters.ApplicationAction.Update, false, true);
				Console.WriteLine($"Dependants: {dependantsString}");
				updating = false;
				return;
			}

			var dependancies = await AppService.CheckAppDependenciesAsync(DeviceGuid, AppSelected.LatestVersion.Id);
			if (dependancies.Any())
			{
				string dependenciesString = string.Join(", ", dependancies.Select(x => x.ApplicationName + " version:" + x.VersionNumber));
				// Parameters are set here and the dialog opened without waiting for its result, so
				// the log line and the flag reset run while the dialog may still be open.
				UpdateAppDialogParameters(Models.DialogParameters.ApplicationAction.Update, false, true);
				await OpenDialogAsync();
				Console.WriteLine($"Dependencies: {dependenciesString}");
				updating = false;
				return;
			}

			UpdateAppDialogParameters(Models.DialogParameters.ApplicationAction.Update, true, true);
			// Awaits the dialog's result so the update starts only after the user confirms.
			var result = await (await OpenDialogAsync()).Result;
			if (result is not null && !result.Canceled)
			{
				StateHasChanged();
				// The parent is told to refresh only on a successful update; it receives Overview,
				// as after an install.
				if (await AppService.UpdateAppAsync(DeviceGuid, AppSelected))
				{
					await OnAppsUpdated.InvokeAsync(Overview);
				}

				updating = false;
			}
			else
			{
				updating = false;
			}
		}

		/// <summary>
		/// True while the app reports any pending, installing or uninstalling state.
		/// </summary>
		private bool IsProcessing => AppSelected.IsInstalling || AppSelected.IsUninstalling || AppSelected.IsPending;

		/// <summary>
		/// Checks run in a fixed priority, so an app that is both pending and installing shows the
		/// pending label; when none of the three flags is set, the generic processing label is
		/// returned.
		/// </summary>
		private string GetApplicationProcessState()
		{
			if (AppSelected.IsPending)
			{
				return Loc["common.pending"];
			}

			if (AppSelected.IsInstalling)
			{
				return Loc["common.installing"];
			}

			if (AppSelected.IsUninstalling)
			{
				return Loc["common.uninstalling"];
			}

			return Loc["common.processing"];
		}
	}
}
