/*
 * Lets the player pick a skin by touching an object that carries SkinID. The chosen ID is saved
 * under MGSkinID, and selectedIcon is moved onto that skin. Start restores the marker from the
 * saved ID.
 */
using UnityEngine;

public class SetNewSkins : MonoBehaviour
{
    public GameObject selectedIcon;
    public float selectedID;
    private GameObject selectedSkin;

	// Use this for initialization
	void Start () 
    {
        selectedID = PlayerPrefs.GetFloat("MGSkinID");
        // Every Skin-tagged object must carry SkinID; with no saved key the ID reads 0, so the
        // skin with ID 0 gets the marker.
        foreach (GameObject temp in GameObject.FindGameObjectsWithTag("Skin"))
        {
            if (temp.GetComponent<SkinID>().skinID == selectedID)
            {
                selectedIcon.transform.position = temp.transform.position;
            }
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        Ray ray;
        RaycastHit hit;
        foreach (Touch touch in Input.touches)
        {
            ray = Camera.main.ScreenPointToRay(touch.position);
            if (Physics.Raycast(ray, out hit))
            {
                // Any raycast hit is treated as a skin, so every collider the camera can hit here
                // must carry SkinID.
                selectedSkin = hit.transform.gameObject;
                selectedID = selectedSkin.GetComponent<SkinID>().skinID;
                selectedIcon.transform.position = hit.transform.position;
                PlayerPrefs.SetFloat("MGSkinID", selectedID);
                PlayerPrefs.Save();
            }
        }
	}
}
