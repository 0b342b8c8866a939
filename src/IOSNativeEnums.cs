/// <summary>
/// Declares integer-backed enums for iOS-side features: ad banner sizes, Game Center leaderboards,
/// matches and players, pickers, dialogs, plist value kinds and purchase states. Values are
/// explicit, so an int cast to one of these always lands on the listed member.
/// </summary>
public enum GADBannerSize {
  BANNER = 1,
  SMART_BANNER = 2,
  FULL_BANNER = 3,
  LEADERBOARD = 4,
  MEDIUM_RECTANGLE = 5,
}

public enum GADInAppResolution {
  RESOLUTION_SUCCESS = 0,
  RESOLUTION_FAILURE = 1,
  RESOLUTION_INVALID_PRODUCT = 2,
  RESOLUTION_CANCELLED = 3,
}

public enum GC_ScoreTimeSpan {
  TODAY = 0,
  WEEK = 1,
  ALL_TIME = 2,
}

/// <summary>
/// GLOBAL is 1 and FRIENDS is 0, the reverse of GPCollectionType, so casting one enum straight to
/// the other swaps global and friends.
/// </summary>
public enum GK_CollectionType {
  GLOBAL = 1,
  FRIENDS = 0,
}

public enum GK_InviteRecipientResponse {
  Accepted = 0,
  Declined = 1,
  Failed = 2,
  Incompatible = 3,
  UnableToConnect = 4,
  NoAnswer = 5,
}

public enum GK_MatchSendDataMode {
  RELIABLE = 0,
  UNRELIABLE = 1,
}

public enum GK_MatchType {
  TurnBased = 0,
  RealTime = 1,
}

public enum GK_PhotoSize {
  GKPhotoSizeSmall = 0,
  GKPhotoSizeNormal = 1,
}

public enum GK_PlayerConnectionState {
  Unknown = 0,
  Connected = 1,
  Disconnected = 2,
}

public enum GK_TimeSpan {
  ALL_TIME = 2,
  WEEK = 1,
  TODAY = 0,
}

public enum GK_TurnBasedMatchStatus {
  Unknown = 0,
  Open = 1,
  Ended = 2,
  Matching = 3,
}

public enum GK_TurnBasedParticipantStatus {
  Unknown = 0,
  Invited = 1,
  Declined = 2,
  Matching = 3,
  Active = 4,
  Done = 5,
}

public enum IOSDateTimePickerMode {
  Time = 1,
  Date = 2,
  DateAndTime = 3,
  CountdownTimer = 4,
}

public enum IOSDialogResult {
  YES = 0,
  NO = 1,
  RATED = 2,
  REMIND = 3,
  DECLINED = 4,
}

public enum IOSGalleryLoadImageFormat {
  PNG = 0,
  JPEG = 1,
}

public enum ISD_PlistValueTypes {
  String = 0,
  Integer = 1,
  Float = 2,
  Boolean = 3,
  Array = 4,
  Dictionary = 5,
}

/// <summary>
/// As in AN_Bool, Yes is 0, so default(ISN_Bool) is Yes.
/// </summary>
public enum ISN_Bool {
  Yes = 0,
  No = 1,
}

public enum ISN_ImageSource {
  Library = 0,
  Album = 1,
  Camera = 2,
}

public enum ISN_InAppType {
  Consumable = 0,
  NonConsumable = 1,
}

/// <summary>
/// Undefined is -1, so default(ISN_InterfaceIdiom) is Phone, not Undefined.
/// </summary>
public enum ISN_InterfaceIdiom {
  Phone = 0,
  Pad = 1,
  Undefined = -1,
}

public enum ISN_SoomlaAction {
  UPDATE_STATUS = 0,
  UPDATE_STORY = 1,
  UPLOAD_IMAGE = 2,
  GET_CONTACTS = 3,
  GET_FEED = 4,
}

public enum ISN_SoomlaEvent {
  STARTED = 1,
  FINISHED = 2,
  CANCELLED = 3,
  FAILED = 4,
}

public enum ISN_SwipeDirection {
  Up = 0,
  Down = 1,
  Left = 2,
  Right = 3,
}

/// <summary>
/// default(InAppPurchaseState) is Purchased, so an unset value reads as a completed purchase.
/// </summary>
public enum InAppPurchaseState {
  Purchased = 0,
  Failed = 1,
  Deferred = 2,
  Restored = 3,
}
