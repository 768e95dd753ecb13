/*
 * Shows only the icon at iconIndex, hiding every other one, and writes elementName to the text
 * mesh; iconIndex must lie within icons.
 */
using UnityEngine;

public class ElementsToUnlockInterface : MonoBehaviour
{
    public GameObject[] icons;
    public TextMesh textt;
    public void SetElement(int iconIndex, string elementName)
    {
        for (int i = 0; i < icons.Length; i++)
        {
            icons[i].SetActive(false);
        }

        icons[iconIndex].SetActive(true);
        textt.text = elementName;

        Debug.Log("ovde si nesto izbacio");
    }
    void Update()
    {
    }
}
