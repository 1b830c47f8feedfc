namespace Torrinix.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Torrinix.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ActorDefinitionNotFoundException {
            get {
                return ResourceManager.GetString("ActorDefinitionNotFoundException", resourceCulture);
            }
        }
        
        internal static string ArgumentException {
            get {
                return ResourceManager.GetString("ArgumentException", resourceCulture);
            }
        }
        
        internal static string ArgumentException_ActorDoesNotMatchCertificateSubject {
            get {
                return ResourceManager.GetString("ArgumentException_ActorDoesNotMatchCertificateSubject", resourceCulture);
            }
        }
        
        internal static string ArgumentException_CannotInterpolateTickData {
            get {
                return ResourceManager.GetString("ArgumentException_CannotInterpolateTickData", resourceCulture);
            }
        }
        
        internal static string ArgumentException_CannotResolvePropertyInfo {
            get {
                return ResourceManager.GetString("ArgumentException_CannotResolvePropertyInfo", resourceCulture);
            }
        }
        
        internal static string ArgumentException_DefaultSupportCompanyCannotBeDeleted {
            get {
                return ResourceManager.GetString("ArgumentException_DefaultSupportCompanyCannotBeDeleted", resourceCulture);
            }
        }
        
        internal static string ArgumentException_DuplicateGroupName {
            get {
                return ResourceManager.GetString("ArgumentException_DuplicateGroupName", resourceCulture);
            }
        }
        
        internal static string ArgumentException_DuplicateHesAppName {
            get {
                return ResourceManager.GetString("ArgumentException_DuplicateHesAppName", resourceCulture);
            }
        }
        
        internal static string ArgumentException_DuplicateHesAppVerName {
            get {
                return ResourceManager.GetString("ArgumentException_DuplicateHesAppVerName", resourceCulture);
            }
        }
        
        internal static string ArgumentException_DuplicateSupportCompanyName {
            get {
                return ResourceManager.GetString("ArgumentException_DuplicateSupportCompanyName", resourceCulture);
            }
        }
        
        internal static string ArgumentException_EndDateGreaterThanStartDate {
            get {
                return ResourceManager.GetString("ArgumentException_EndDateGreaterThanStartDate", resourceCulture);
            }
        }
        
        internal static string ArgumentException_HesApplicationNotFound {
            get {
                return ResourceManager.GetString("ArgumentException_HesApplicationNotFound", resourceCulture);
            }
        }
        
        internal static string ArgumentException_HesVersions_DependencyExists {
            get {
                return ResourceManager.GetString("ArgumentException_HesVersions_DependencyExists", resourceCulture);
            }
        }
        
        internal static string ArgumentException_HesVersions_DependencySame {
            get {
                return ResourceManager.GetString("ArgumentException_HesVersions_DependencySame", resourceCulture);
            }
        }
        
        internal static string ArgumentException_InvalidActorType {
            get {
                return ResourceManager.GetString("ArgumentException_InvalidActorType", resourceCulture);
            }
        }
        
        internal static string ArgumentException_InvalidClaimsPrincipal {
            get {
                return ResourceManager.GetString("ArgumentException_InvalidClaimsPrincipal", resourceCulture);
            }
        }
        
        internal static string ArgumentException_InvalidColumnList {
            get {
                return ResourceManager.GetString("ArgumentException_InvalidColumnList", resourceCulture);
            }
        }
        
        internal static string ArgumentException_InvalidHesApplicationType {
            get {
                return ResourceManager.GetString("ArgumentException_InvalidHesApplicationType", resourceCulture);
            }
        }
        
        internal static string ArgumentException_InvalidMessageTarget {
            get {
                return ResourceManager.GetString("ArgumentException_InvalidMessageTarget", resourceCulture);
            }
        }
        
        internal static string ArgumentException_InvalidResourceType {
            get {
                return ResourceManager.GetString("ArgumentException_InvalidResourceType", resourceCulture);
            }
        }
        
        internal static string ArgumentException_InvalidType {
            get {
                return ResourceManager.GetString("ArgumentException_InvalidType", resourceCulture);
            }
        }
        
        internal static string ArgumentException_InvalidUrl {
            get {
                return ResourceManager.GetString("ArgumentException_InvalidUrl", resourceCulture);
            }
        }
        
        internal static string ArgumentException_invalidUserId {
            get {
                return ResourceManager.GetString("ArgumentException_invalidUserId", resourceCulture);
            }
        }
        
        internal static string ArgumentException_NeddTimeStepAlignment {
            get {
                return ResourceManager.GetString("ArgumentException_NeddTimeStepAlignment", resourceCulture);
            }
        }
        
        internal static string ArgumentException_NeedNonEmptyCollection {
            get {
                return ResourceManager.GetString("ArgumentException_NeedNonEmptyCollection", resourceCulture);
            }
        }
        
        internal static string ArgumentException_NeedNullable {
            get {
                return ResourceManager.GetString("ArgumentException_NeedNullable", resourceCulture);
            }
        }
        
        internal static string ArgumentException_NeedPositiveNumber {
            get {
                return ResourceManager.GetString("ArgumentException_NeedPositiveNumber", resourceCulture);
            }
        }
        
        internal static string ArgumentException_NeedSameTimeSeriesInterval {
            get {
                return ResourceManager.GetString("ArgumentException_NeedSameTimeSeriesInterval", resourceCulture);
            }
        }
        
        internal static string ArgumentException_NeedString {
            get {
                return ResourceManager.GetString("ArgumentException_NeedString", resourceCulture);
            }
        }
        
        internal static string ArgumentException_NeedValuesInRange {
            get {
                return ResourceManager.GetString("ArgumentException_NeedValuesInRange", resourceCulture);
            }
        }
        
        internal static string ArgumentException_NoRootCertificate {
            get {
                return ResourceManager.GetString("ArgumentException_NoRootCertificate", resourceCulture);
            }
        }
        
        internal static string ArgumentException_NotBindableVertex {
            get {
                return ResourceManager.GetString("ArgumentException_NotBindableVertex", resourceCulture);
            }
        }
        
        internal static string ArgumentException_NotObservableVertex {
            get {
                return ResourceManager.GetString("ArgumentException_NotObservableVertex", resourceCulture);
            }
        }
        
        internal static string ArgumentException_Request {
            get {
                return ResourceManager.GetString("ArgumentException_Request", resourceCulture);
            }
        }
        
        internal static string ArgumentNullException {
            get {
                return ResourceManager.GetString("ArgumentNullException", resourceCulture);
            }
        }
        
        internal static string ArgumentNullException_HesVersions_DependencyNotExists {
            get {
                return ResourceManager.GetString("ArgumentNullException_HesVersions_DependencyNotExists", resourceCulture);
            }
        }
        
        internal static string ArgumentOutOfRange_NeedNonNegNum {
            get {
                return ResourceManager.GetString("ArgumentOutOfRange_NeedNonNegNum", resourceCulture);
            }
        }
        
        internal static string ArgumentOutOfRange_NeedNonNegTimespan {
            get {
                return ResourceManager.GetString("ArgumentOutOfRange_NeedNonNegTimespan", resourceCulture);
            }
        }
        
        internal static string ArgumentOutOfRangeException_UnsupportedMessageType {
            get {
                return ResourceManager.GetString("ArgumentOutOfRangeException_UnsupportedMessageType", resourceCulture);
            }
        }
        
        internal static string AuthenticationException_AccessDenied {
            get {
                return ResourceManager.GetString("AuthenticationException_AccessDenied", resourceCulture);
            }
        }
        
        internal static string Cryptography_Der_Invalid_Encoding {
            get {
                return ResourceManager.GetString("Cryptography_Der_Invalid_Encoding", resourceCulture);
            }
        }
        
        internal static string Cryptography_ECC_NamedCurvesOnly {
            get {
                return ResourceManager.GetString("Cryptography_ECC_NamedCurvesOnly", resourceCulture);
            }
        }
        
        internal static string Cryptography_NotValidPublicOrPrivateKey {
            get {
                return ResourceManager.GetString("Cryptography_NotValidPublicOrPrivateKey", resourceCulture);
            }
        }
        
        internal static string InvalidOperation_CosmosContainerFailed {
            get {
                return ResourceManager.GetString("InvalidOperation_CosmosContainerFailed", resourceCulture);
            }
        }
        
        internal static string InvalidOperation_EnsureApplicationUserFailed {
            get {
                return ResourceManager.GetString("InvalidOperation_EnsureApplicationUserFailed", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_ApplicationNotEnrolled {
            get {
                return ResourceManager.GetString("InvalidOperationException_ApplicationNotEnrolled", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_ApplicationNotInstalled {
            get {
                return ResourceManager.GetString("InvalidOperationException_ApplicationNotInstalled", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_CannotRemoveAppVerWithInstallationExists {
            get {
                return ResourceManager.GetString("InvalidOperationException_CannotRemoveAppVerWithInstallationExists", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_CannotRemoveAppWithInstallationExists {
            get {
                return ResourceManager.GetString("InvalidOperationException_CannotRemoveAppWithInstallationExists", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_CannotRemoveInstalledApplication {
            get {
                return ResourceManager.GetString("InvalidOperationException_CannotRemoveInstalledApplication", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_CannotRemoveLastAdmin {
            get {
                return ResourceManager.GetString("InvalidOperationException_CannotRemoveLastAdmin", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_CannotRemoveScopeFromRole {
            get {
                return ResourceManager.GetString("InvalidOperationException_CannotRemoveScopeFromRole", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_ChunkSizeTooSmall {
            get {
                return ResourceManager.GetString("InvalidOperationException_ChunkSizeTooSmall", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_DefaultGroupCannotBeDeleted {
            get {
                return ResourceManager.GetString("InvalidOperationException_DefaultGroupCannotBeDeleted", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_DefaultGroupCannotBeDuplicated {
            get {
                return ResourceManager.GetString("InvalidOperationException_DefaultGroupCannotBeDuplicated", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_DefaultSupportCompanyCannotBeDuplicated {
            get {
                return ResourceManager.GetString("InvalidOperationException_DefaultSupportCompanyCannotBeDuplicated", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_DeviceCannotCallItself {
            get {
                return ResourceManager.GetString("InvalidOperationException_DeviceCannotCallItself", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_InvalidAuthenticationConfiguration {
            get {
                return ResourceManager.GetString("InvalidOperationException_InvalidAuthenticationConfiguration", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_InvalidCertificateChain {
            get {
                return ResourceManager.GetString("InvalidOperationException_InvalidCertificateChain", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_InvalidCorrelation {
            get {
                return ResourceManager.GetString("InvalidOperationException_InvalidCorrelation", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_InvalidRelationship {
            get {
                return ResourceManager.GetString("InvalidOperationException_InvalidRelationship", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_InvalidRootCertificate {
            get {
                return ResourceManager.GetString("InvalidOperationException_InvalidRootCertificate", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_InvalidScopeType {
            get {
                return ResourceManager.GetString("InvalidOperationException_InvalidScopeType", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_IsDefaultFlagCannotBeChanged {
            get {
                return ResourceManager.GetString("InvalidOperationException_IsDefaultFlagCannotBeChanged", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_ServicePrincipalNotResolved {
            get {
                return ResourceManager.GetString("InvalidOperationException_ServicePrincipalNotResolved", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_UnboundVertex {
            get {
                return ResourceManager.GetString("InvalidOperationException_UnboundVertex", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_UnexpectedMethodFailed {
            get {
                return ResourceManager.GetString("InvalidOperationException_UnexpectedMethodFailed", resourceCulture);
            }
        }
        
        internal static string InvalidOperationException_UserHasNoAssignedScopes {
            get {
                return ResourceManager.GetString("InvalidOperationException_UserHasNoAssignedScopes", resourceCulture);
            }
        }
        
        internal static string NotImplementedException_TimeSeries {
            get {
                return ResourceManager.GetString("NotImplementedException_TimeSeries", resourceCulture);
            }
        }
        
        internal static string NullReferenceException_TelemetryRequired {
            get {
                return ResourceManager.GetString("NullReferenceException_TelemetryRequired", resourceCulture);
            }
        }
        
        internal static string ObjectDisposedException {
            get {
                return ResourceManager.GetString("ObjectDisposedException", resourceCulture);
            }
        }
        
        internal static string RequestException_Ambiguous {
            get {
                return ResourceManager.GetString("RequestException_Ambiguous", resourceCulture);
            }
        }
        
        internal static string RequestException_BadRequest {
            get {
                return ResourceManager.GetString("RequestException_BadRequest", resourceCulture);
            }
        }
        
        internal static string RequestException_Conflict {
            get {
                return ResourceManager.GetString("RequestException_Conflict", resourceCulture);
            }
        }
        
        internal static string RequestException_FailedDependency {
            get {
                return ResourceManager.GetString("RequestException_FailedDependency", resourceCulture);
            }
        }
        
        internal static string RequestException_Forbidden {
            get {
                return ResourceManager.GetString("RequestException_Forbidden", resourceCulture);
            }
        }
        
        internal static string RequestException_Gone {
            get {
                return ResourceManager.GetString("RequestException_Gone", resourceCulture);
            }
        }
        
        internal static string RequestException_InsufficientStorage {
            get {
                return ResourceManager.GetString("RequestException_InsufficientStorage", resourceCulture);
            }
        }
        
        internal static string RequestException_Locked {
            get {
                return ResourceManager.GetString("RequestException_Locked", resourceCulture);
            }
        }
        
        internal static string RequestException_MethodNotAllowed {
            get {
                return ResourceManager.GetString("RequestException_MethodNotAllowed", resourceCulture);
            }
        }
        
        internal static string RequestException_Moved {
            get {
                return ResourceManager.GetString("RequestException_Moved", resourceCulture);
            }
        }
        
        internal static string RequestException_NotAcceptable {
            get {
                return ResourceManager.GetString("RequestException_NotAcceptable", resourceCulture);
            }
        }
        
        internal static string RequestException_NotFound {
            get {
                return ResourceManager.GetString("RequestException_NotFound", resourceCulture);
            }
        }
        
        internal static string RequestException_NotImplemented {
            get {
                return ResourceManager.GetString("RequestException_NotImplemented", resourceCulture);
            }
        }
        
        internal static string RequestException_PaymentRequired {
            get {
                return ResourceManager.GetString("RequestException_PaymentRequired", resourceCulture);
            }
        }
        
        internal static string RequestException_PreconditionFailed {
            get {
                return ResourceManager.GetString("RequestException_PreconditionFailed", resourceCulture);
            }
        }
        
        internal static string RequestException_RequestedRangeNotSatisfiable {
            get {
                return ResourceManager.GetString("RequestException_RequestedRangeNotSatisfiable", resourceCulture);
            }
        }
        
        internal static string RequestException_RequestEntityTooLarge {
            get {
                return ResourceManager.GetString("RequestException_RequestEntityTooLarge", resourceCulture);
            }
        }
        
        internal static string RequestException_RequestTimeout {
            get {
                return ResourceManager.GetString("RequestException_RequestTimeout", resourceCulture);
            }
        }
        
        internal static string RequestException_TooManyRequests {
            get {
                return ResourceManager.GetString("RequestException_TooManyRequests", resourceCulture);
            }
        }
        
        internal static string RequestException_Unauthorized {
            get {
                return ResourceManager.GetString("RequestException_Unauthorized", resourceCulture);
            }
        }
        
        internal static string RequestException_UnavailableForLegalReasons {
            get {
                return ResourceManager.GetString("RequestException_UnavailableForLegalReasons", resourceCulture);
            }
        }
        
        internal static string RequestException_Unexpected {
            get {
                return ResourceManager.GetString("RequestException_Unexpected", resourceCulture);
            }
        }
        
        internal static string RequestException_UserExists {
            get {
                return ResourceManager.GetString("RequestException_UserExists", resourceCulture);
            }
        }
    }
}
