/*
 * Shows the assigned popup when the component wakes and destroys it after displayTime seconds.
 */
using UnityEngine;

public class ShowImage : MonoBehaviour
{
    public float displayTime = 6f;
    public GameObject popupObject;

    void Awake()
    {
        ShowPopup();
    }

    public void ShowPopup()
    {
        if (popupObject != null)
        {
            popupObject.SetActive(true);
            // Invoke finds HidePopup by its name string, so renaming that method stops the timer.
            Invoke("HidePopup", displayTime);
        }
        else
        {
            Debug.LogWarning("Popup object is not assigned!");
        }
    }

    public void HidePopup()
    {
        if (popupObject != null)
        {
            popupObject.SetActive(false);
            Destroy(popupObject);
        }
    }
}
