using TMPro;
using UnityEngine;

public class DropdownSample : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI text;

    [SerializeField]
    private TMP_Dropdown dropdownWithoutPlaceholder, dropdownWithPlaceholder;

    /// <summary>
    /// Only the placeholder dropdown is checked for -1; the other index is printed as it is.
    /// </summary>
    public void OnButtonClick()
    {
        //Practical check if a valid option is selected: always check for negative value at dropdownWithPlaceholdervalue!
        text.text = dropdownWithPlaceholder.value > -1 ? "Selected values:\n"+ dropdownWithoutPlaceholder.value + " - " + dropdownWithPlaceholder.value : "Error: Please make a selection";
    }
}
