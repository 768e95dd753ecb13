using UnityEngine;
using ArabicSupport;
public class Fix3dTextCS : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Replaces the TextMesh text once at start with the shaped Arabic form of the text field.
		gameObject.GetComponent<TextMesh>().text=ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	public string text;
	public bool tashkeel=true;
	public bool hinduNumbers=true;
}
