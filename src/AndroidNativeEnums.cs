/// <summary>
/// Declares integer-backed enums for Android-side options and results: banner placement, purchase
/// kinds, license and permission outcomes, dialog choices and themes, and storage folders. Each
/// member has an explicit value, so casting to or from an int exchanged with native code gives
/// exactly that number, and changing a value changes what an incoming int maps to.
/// </summary>
public enum AMN_BannerAlign {
  Top = 0,
  TopLeft = 1,
  TopRight = 2,
  Bottom = 3,
  BottomLeft = 4,
  BottomRight = 5,
}

public enum AMN_InAppType {
  CONSUMABLE = 0,
  ENTITLED = 1,
  SUBSCRIPTION = 2,
}

/// <summary>
/// Yes is 0 and No is 1, the reverse of reading nonzero as true, so convert by name rather than by
/// number.
/// </summary>
public enum AN_Bool {
  Yes = 0,
  No = 1,
}

public enum AN_CameraCaptureType {
  Thumbnail = 0,
  FullSizePhoto = 1,
}

public enum AN_ExternalStorageType {
  Music = 0,
  Podcasts = 1,
  Ringtones = 2,
  Alarms = 3,
  Notifications = 4,
  Pictures = 5,
  Movies = 6,
  Download = 7,
  DCIM = 8,
  Documents = 9,
}

public enum AN_InAppType {
  Consumable = 0,
  NonConsumable = 1,
  Subscription = 2,
}

public enum AN_LicenseErrorCode {
  ERROR_NONE = 0,
  ERROR_RETRY = 1,
  ERROR_CHECK_IN_PROGRESS = 2,
  ERROR_INVALID_PACKAGE_NAME = 3,
  ERROR_INVALID_PUBLIC_KEY = 4,
  ERROR_MISSING_PERMISSION = 5,
  ERROR_NON_MATCHING_UID = 6,
  ERROR_NOT_MARKET_MANAGED = 7,
  ERROR_UNKNOWN = 8,
}

public enum AN_LicenseStatusCode {
  RESULT_ALLOW = 0,
  RESULT_DONTALLOW = 1,
  RESULT_ERROR = 2,
}

/// <summary>
/// Values follow Android's granted 0 and denied -1, so a native permission result can be cast
/// straight in.
/// </summary>
public enum AN_PermissionState {
  PERMISSION_GRANTED = 0,
  PERMISSION_DENIED = -1,
}

public enum AN_PlusBtnAnnotation {
  ANNOTATION_NONE = 0,
  ANNOTATION_BUBBLE = 1,
  ANNOTATION_INLINE = 2,
}

public enum AN_PlusBtnSize {
  SIZE_SMALL = 0,
  SIZE_MEDIUM = 1,
  SIZE_TALL = 2,
  SIZE_STANDARD = 3,
}

public enum AN_PushNotificationService {
  Google = 0,
  OneSignal = 1,
  Parse = 2,
}

/// <summary>
/// Numbering starts at 1, so default(AN_SoomlaEventType), which is 0, names no member.
/// </summary>
public enum AN_SoomlaEventType {
  SOOMLA_EVENT_STARTED = 1,
  SOOMLA_EVENT_FINISHED = 2,
  SOOMLA_EVENT_CNACELED = 3,
  SOOMLA_EVENT_FAILED = 4,
}

public enum AN_SoomlaSocialProvider {
  FACEBOOK = 1,
  TWITTER = 2,
  GOOGLE = 3,
  INSTAGRAM = 4,
}

public enum AdroidActivityResultCodes {
  RESULT_OK = -1,
  RESULT_CANCELED = 0,
  RESULT_FIRST_USER = 1,
}

public enum AndroidCameraImageFormat {
  JPG = 0,
  PNG = 1,
}

public enum AndroidDialogResult {
  YES = 0,
  NO = 1,
  RATED = 2,
  REMIND = 3,
  DECLINED = 4,
  CLOSED = 5,
}

public enum AndroidDialogTheme {
  ThemeDeviceDefaultDark = 0,
  ThemeDeviceDefaultLight = 1,
  ThemeHoloDark = 2,
  ThemeHoloLight = 3,
  ThemeTraditional = 4,
}

public enum MNAndroidDialogTheme {
  ThemeDeviceDefaultDark = 0,
  ThemeDeviceDefaultLight = 1,
  ThemeHoloDark = 2,
  ThemeHoloLight = 3,
  ThemeTraditional = 4,
}
