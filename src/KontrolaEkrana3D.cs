/*
 * Switches 3D rooms by index, keeping at most one active, and turns the shared sve3D object on or
 * off depending on the room.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class KontrolaEkrana3D : MonoBehaviour
{
    public GameObject[] sobe3D;
    public GameObject sve3D;
    public GameObject TriDModel;
	

    // Use this for initialization
    void Start()
    {
        
    }





    private void UkljuciSobu(int soba)
	{
			
			for (int i = 0; i < this.sobe3D.Length; i++) {

				if (soba == i) {

                // Rooms 4–7 and 13 run without sve3D, and every other index turns it on: soba 5
                // hides it, soba 2 shows it. If soba is outside the array, all rooms are hidden
                // and sve3D keeps its last state.
                if ((soba >= 4) && (soba <= 7))
                {
                    sve3D.SetActive(false);
                }
                else if ((soba == 13))
                    {
                        sve3D.SetActive(false);
                    }else {
                        sve3D.SetActive(true);
                    }
                    
					sobe3D [i].SetActive (true);
				} else {
                  
                    sobe3D[i].SetActive(false);
				}

			}

      
	}

    public void PromeniSobu(int soba)
    {
       

            UkljuciSobu(soba);
       
    }





    void UgasiSveSobe()
    {
			for (int i = 0; i < this.sobe3D.Length; i++)
			{
				sobe3D [i].SetActive (false);
			}
    }

    /// <summary>
    /// Hides every room and sve3D together.
    /// </summary>
    public void UgasiSve(){
        UgasiSveSobe ();
			sve3D.SetActive(false);
		}
    
}
