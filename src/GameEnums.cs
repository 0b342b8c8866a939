/// <summary>
/// Declares game-side enums for sound clips, hero control, analog side and on/off settings.
/// </summary>
public enum AudioClipType {
  Button = 0,
  Coin = 1,
  Score = 2,
  GameOver = 3,
  BuyItem = 4,
  SelectItem = 5,
  EarnCoin = 6,
}

public enum HeroType {
  AI = 0,
  Player = 1,
}

public enum AnalogType {
  Left = 0,
  Right = 1,
}

public enum ToggleMode {
  On = 0,
  Off = 1,
}
