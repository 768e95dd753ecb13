/*
 * Dresses the bathroom backdrop of the brushing scene on each enable. Wall and tile materials get
 * textures and tiling chosen by saved PlayerPrefs ids, and the middle of the mirror is stretched
 * to match the screen shape.
 */
using UnityEngine;

public class PodesiPozadinePranjeZuba : MonoBehaviour {
    public Material zidPranjeZuba;
    public Material plocicePranjeZuba;
    public Material PandaMatPranjeZuba;
    public GameObject sredinaOgledalo;

    public Sprite sprite;


    void OnEnable()
    {
        PodesiPandu();
        PodesiPlocice();
        PodesiZid();
        PodesiOgledalo();
    }

    void PodesiPandu()
    {
        int selektovanSkinId = PlayerPrefs.GetInt("kojiSkin", 0);            
    }

    void PodesiOgledalo()
    {
		// Width grows linearly with aspect ratio: 16:9 gives about 36.3 and 4:3 about 24.0.
		float cr = (float)Screen.width/(float)Screen.height;
		float idealno = cr * 27.712765f - 12.984574f;

		sredinaOgledalo.transform.localScale = new Vector3(idealno,1f,1f);
    }

    void PodesiPlocice()
    {  
        int selektovanaId = PlayerPrefs.GetInt("SelektovanPodKupatilo", 0);
		// The texture is loaded from Resources by the saved id, and tiling comes from the
		// DecorKupatiloSoba tables at that same index, divided by 4.
		plocicePranjeZuba.mainTexture =  Resources.Load("MenjanjeSoba/Kupatilo/PaterniPlocice/" + selektovanaId.ToString()) as Texture2D;
        plocicePranjeZuba.mainTextureScale = new Vector2(DecorKupatiloSoba.TilingXPlociceZid[selektovanaId]/4f, DecorKupatiloSoba.TilingYPlociceZid[selektovanaId]/4f);
    }

    void PodesiZid()
    {
        int selektovanaId = PlayerPrefs.GetInt("SelektovanZidKupatilo", 0);
		zidPranjeZuba.mainTexture =  Resources.Load("MenjanjeSoba/Kuhinja/PaterniZid/" + selektovanaId.ToString()) as Texture2D;
        zidPranjeZuba.mainTextureScale = new Vector2(DecorKupatiloSoba.TilingXZid[selektovanaId]/4, DecorKupatiloSoba.TilingXZid[selektovanaId]/4);
    }
}
