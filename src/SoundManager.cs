/*
 * Plays sound effects through a pool of audio sources and keeps a global sound on/off setting.
 * Start reads the saved mode from PlayerPrefs and applies it to the listener volume and button
 * icon; SoundToggle flips the mode and saves it again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
	// Singleton
	public static SoundManager instance = null;

	public TypedAudioClip[] soundClips;
	public AudioSource[] soundSources;
	public AudioSource musicSource;
	private ToggleMode audioToggle;

	//Sound on/off staff
	public Button soundButton;
	public Image buttonIconImage;
	public Sprite onIcon;
	public Sprite offIcon;

	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
		else if (instance != this)
		{
			Destroy(gameObject);
		}
	}

	void Start()
	{
		// A missing key gives "On". Enum.Parse throws if the stored text is not a ToggleMode name.
		audioToggle = (ToggleMode)Enum.Parse(typeof(ToggleMode), PlayerPrefs.GetString("SoundMode", "On"));
		SetSoundToggle(audioToggle);
	}

	public void PlaySound(AudioClipType type)
	{
		// When every source is busy, index 0 comes back, so the first source's clip is cut off and
		// replaced.
		var source = soundSources[GetEmptyAudioSourceIndex()];
		source.clip = TypedAudioClip.GetClip(type, soundClips);
		source.Play();
	}

	public void SoundToggle()
	{
		if (audioToggle == ToggleMode.On)
		{
			audioToggle = ToggleMode.Off;
			buttonIconImage.sprite = offIcon;
			// AudioListener.volume is global, so this also silences musicSource.
			AudioListener.volume = 0f;
		}
		else if (audioToggle == ToggleMode.Off)
		{
			audioToggle = ToggleMode.On;
			buttonIconImage.sprite = onIcon;
			AudioListener.volume = 1f;
		}

		PlayerPrefs.SetString("SoundMode", audioToggle.ToString());
	}

	private void SetSoundToggle(ToggleMode mode)
	{
		if (audioToggle == ToggleMode.On)
		{
			audioToggle = ToggleMode.On;
			buttonIconImage.sprite = onIcon;
			AudioListener.volume = 1f;
		}
		else if (audioToggle == ToggleMode.Off)
		{
			audioToggle = ToggleMode.Off;
			buttonIconImage.sprite = offIcon;
			AudioListener.volume = 0f;
		}
		PlayerPrefs.SetString("SoundMode", audioToggle.ToString());
	}

	private int GetEmptyAudioSourceIndex()
	{
		for (int I = 0; I < soundSources.Length; I++)
		{
			if (!soundSources[I].isPlaying)
				return I;
		}

		return 0;
	}
}
