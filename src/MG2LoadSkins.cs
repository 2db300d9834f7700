using UnityEngine;

public class MG2LoadSkins : MonoBehaviour {

    [System.Serializable] // <--- This will make the class appear in the inspector
    public class Skins
    {
        public float SkinID;
        public Texture MG2FrontView;
        public Texture MG2JumpCycle;
        public Texture MG2RunLeft;
        public Texture MG2RunRight;
    }

    // Here we put the actual object list into the inspector
    public Skins[] skinList;
    public GameObject character;
    private float selectedID;


	// Use this for initialization
	void Start () {
        // GetFloat returns 0 when nothing is saved, so the skin with SkinID 0 is the default. The
        // match is exact float equality. With no match the scene's textures stay, and if several
        // entries match, the last one wins.
        selectedID = PlayerPrefs.GetFloat("MGSkinID");
        foreach (Skins skin in skinList)
        {
            if (skin.SkinID == selectedID )
            {
                character.renderer.material.mainTexture = skin.MG2FrontView;
                character.GetComponent<MG2MoveCharacter>().StandTex = skin.MG2FrontView;
                character.GetComponent<MG2MoveCharacter>().JumpTex = skin.MG2JumpCycle;
                // spritesheets[1] is the jump state, the same index MG2MoveCharacter sets as
                // stateIndexValue 1.
                character.GetComponent<MG2StateAnimationChanger>().spritesheets[1].material.mainTexture = skin.MG2JumpCycle;
                character.GetComponent<MG2MoveCharacter>().RunLeft = skin.MG2RunLeft;
                character.GetComponent<MG2MoveCharacter>().RunRight = skin.MG2RunRight;
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
