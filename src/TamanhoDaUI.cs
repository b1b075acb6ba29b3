/*
 * Each frame scales the ui object evenly by the slider value and saves that value under "ui"; the
 * slider starts at 1, the normal size.
 */
using UnityEngine;
using UnityEngine.UI;

public class TamanhoDaUI : MonoBehaviour
{
    public Slider tamanhoUI;
    public GameObject ui;

    private void Start()
    {
        tamanhoUI.value = 1;
    }

    void Update()
    {
        tamanhoUI.GetComponent<Slider>();
        ui.GetComponent<RectTransform>().localScale = new Vector3(tamanhoUI.value, tamanhoUI.value, tamanhoUI.value);
        PlayerPrefs.SetFloat("ui", tamanhoUI.value);
    }
}
