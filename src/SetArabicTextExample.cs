using UnityEngine;
using ArabicSupport;

public class SetArabicTextExample : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Shows the raw text beside its fixed form, without tashkeel or Hindu digits.
		gameObject.GetComponent<GUIText>().text="This sentence (wrong display):\n"+text+"\n\nWill appear correctly as:\n"+ArabicFixer.Fix(text, false, false);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	public string text;
}
