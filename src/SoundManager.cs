/*
 * Holds the game's audio sources and two saved switches, one for background sound and one for
 * effects. Awake fills the static instance and loads both switches from PlayerPrefs through
 * PlayerPrefsExtensions, both defaulting to true. Assigning SoundIsOn also starts or stops the
 * background source. The toggle methods flip a switch, save both values and refresh the "off"
 * icons. The play methods for objects, words and clicks do nothing while FxIsOn is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour {

	/// <summary>
	/// Only the first SoundManager to wake is stored here, and later ones do not replace it.
	/// </summary>
	public static SoundManager instance;

    [Header("Audio sources")]
    public AudioSource soundAudioSource;
    public AudioSource fxAudioSource;
    public AudioSource objAudioSource;
    public AudioSource wordAudioSource;
    [Header("GUI")]
    public GameObject soundOffImage;
    public GameObject fxOffImage;
    [Header("Audio clips")]
    public AudioClip clickAC;
    public AudioClip buttonAC;

    private bool soundIsOn;
    private bool fxIsOn;

    public bool SoundIsOn
    { get { return soundIsOn; }
        set {
            // The setter drives playback, so writing the flag is enough to start or stop
            // background sound.
            if(value) { soundAudioSource.Play(); }
            else { soundAudioSource.Stop(); }
            soundIsOn = value;
        } }

    public bool FxIsOn
    {
        get { return fxIsOn; }
        set { fxIsOn = value; }
    }

    [Header("Settings")]
    [Tooltip("Global settings for vibrations on mobile devices")]
    public bool vibrationsIsOn = true;


    
    void Awake(){
		if (instance == null){ instance = this; }
		SetSoundSettings();
	}

	void SetSoundSettings()
    {
		// Assigned through the property so the background source starts or stops right at load.
		SoundIsOn = PlayerPrefsExtensions.GetBool("sound", true);
		FxIsOn = PlayerPrefsExtensions.GetBool("fx", true);

		SetSoundFxButtons();
	}

    internal void Vibrate()
    {
        if (vibrationsIsOn)
        {
            // Handheld.Vibrate acts only on devices that support vibration.
            Handheld.Vibrate();
        }
    }

    public void PlayOne(AudioClip ac)
    {
        if (FxIsOn && ac != null)
        {
            objAudioSource.volume = 0.99f;
            // PlayOneShot lets clips overlap on one source.
            objAudioSource.PlayOneShot(ac);
        }
    }

    public void StopSound(AudioClip ac)
    {
        if (FxIsOn && ac != null)
        {
            // AudioSource.Stop halts the whole source, one-shots included, so this silences every
            // object sound and not just ac.
            objAudioSource.clip = ac;
            objAudioSource.Stop();
        }
    }

    public void ObjectSoundStop()
    {
        if (FxIsOn)
        {
            objAudioSource.Stop();
        }
    }

    public void PlayOneWord(AudioClip ac)
    {
        if (FxIsOn && ac != null)
        {
            wordAudioSource.volume = 1.0f;
            wordAudioSource.PlayOneShot(ac);
        }
    }

    public void WordSoundStop()
    {
        // Not gated by FxIsOn, so words can be stopped even after effects are switched off.
        wordAudioSource.Stop();
    }
    public void PlayClick()
    {
        if (FxIsOn && clickAC != null)
        {
            fxAudioSource.volume = 0.99f;
            fxAudioSource.PlayOneShot(clickAC);
        }
    }

    public void PlayOnButton()
    {
        fxAudioSource.volume = 0.99f;
        // Unlike PlayClick, this checks neither FxIsOn nor a null clip.
        fxAudioSource.PlayOneShot(buttonAC);
    }

    void SetSoundFxButtons()
    {
        soundOffImage.SetActive(!SoundIsOn);
        fxOffImage.SetActive(!FxIsOn);
    }



    public void ChangeSoundOptions()
    {
        SoundIsOn = !SoundIsOn;
        SaveSoundFxSettings();
        SetSoundFxButtons();
    }

    public void ChangeFxOptions()
    {
        FxIsOn = !FxIsOn;
        SaveSoundFxSettings();
        SetSoundFxButtons();
    }

    public void SaveSoundFxSettings()
    {
        PlayerPrefsExtensions.SetBool("sound", SoundIsOn);
        PlayerPrefsExtensions.SetBool("fx", FxIsOn);
        // PlayerPrefs.Save writes the values to storage right away.
        PlayerPrefs.Save();
    }

    public void bg_music(bool value)
    {
        // Starts or stops the background source without changing soundIsOn or saving anything.
        if (value) { soundAudioSource.Play(); }
        else { soundAudioSource.Stop(); }
    }
}
