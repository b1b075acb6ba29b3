/*
 * Loads the saved volume into the slider, then each frame applies the slider value to the
 * background music and saves it back.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumeConfig : MonoBehaviour
{
    public Slider volumeSom;
    public AudioSource musicaFundo1;

    private void Start()
    {
        // Full volume until a volume was saved.
        volumeSom.value = PlayerPrefs.GetFloat("volume", 1);
    }

    void Update()
    {
        musicaFundo1.GetComponent<AudioSource>().volume = volumeSom.value;
        PlayerPrefs.SetFloat("volume", volumeSom.value);
    }
}
