using UnityEngine;
using ArabicSupport;
public class FixGUITextCS : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Same as the 3D text fixer, but writes to a GUIText component.
		gameObject.GetComponent<GUIText>().text=ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	public string text;
	public bool tashkeel=true;
	public bool hinduNumbers=true;
}
