/*
 * Sells a one-time purchase for 450 money on click and saves it in PlayerPrefs; once bought, it
 * swaps the material's texture and removes this object.
 */
using UnityEngine;

public class slud : MonoBehaviour
{
	public static int bulkabuyslud;
	public Texture sluded;
	public Texture defaultslud;
	public Material slu;


	void Start ()
	{
		bulkabuyslud=PlayerPrefs.GetInt( "slud" );
	}
	
	void Update ()
	{
		if (bulkabuyslud == 1)
		{
			// Destroy takes effect at the end of the frame, so the texture swap below still runs.
			Destroy(gameObject);
			slu.mainTexture = sluded;
		}
	
	}

	void OnMouseUp()
	{
		if (Gui.money>=450)
		{
			Gui.money-=450;
			bulkabuyslud=1;
			PlayerPrefs.SetInt("slud",bulkabuyslud);
		}
		

	}

	
	
}
