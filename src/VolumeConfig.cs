using UnityEngine;
using UnityEngine.UI;

public class VolumeConfig : MonoBehaviour
{
    public Slider volumeSom;
    public AudioSource musicaFundo1;

    private void Start()
    {
        // GetFloat returns 0 when "volume" was never saved, so audio starts silent.
        volumeSom.value = PlayerPrefs.GetFloat("volume");
    }

    void Update()
    {
        // AudioSource volume runs from 0 to 1.
        musicaFundo1.GetComponent<AudioSource>().volume = volumeSom.value;
        PlayerPrefs.SetFloat("volume", volumeSom.value);
    }
}
