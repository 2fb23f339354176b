/*
 * Draws the exit screen on an 800x480 layout scaled to the screen. Update adds up the seconds
 * since the level was built. Once more than aparecerEnSegundos have passed, OnGUI draws Back,
 * which loads the level named by conReturnIrA, and Quit.
 */
using UnityEngine;


[System.Serializable]
public partial class Gui : MonoBehaviour {
    public GUISkin menuSkin;
    public float areaWidth, areaHeight, contadorAparecer, aparecerEnSegundos;
    public bool habilitoLogo;
    public string conReturnIrA;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
        contadorAparecer += Time.deltaTime;
	}

    public virtual void OnGUI()
    {
        float targetWidth = 800;
        float targetHeight = 480;
        float xscale = Screen.width / targetWidth;
        float yscale = Screen.height / targetHeight;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, (new Vector3(xscale, yscale, 1)));
        GUI.skin = menuSkin;
        // On the 800x480 screen both scales are 1, so the area starts half a unit left of the
        // screen edge and a twentieth of a unit above it.
        float areaLeft = Screen.width * 0f - xscale * 0.5f;
        float areaTop = Screen.height * 0f - yscale * 0.05f;
        
        GUILayout.BeginArea(new Rect(areaLeft, areaTop, areaWidth, areaHeight));
        
        // The comparison is strict. With aparecerEnSegundos at 3 and a 1/16 s frame, the counter
        // reaches exactly 3 after 48 updates, so the buttons first appear on the 49th.
        if ( contadorAparecer > aparecerEnSegundos)
        {
            if ( habilitoLogo)
            { 
                                
            }
            if ( GUI.Button(new Rect(200, 190, 200, 80), "Back"))
            {
                Application.LoadLevel(conReturnIrA);
            }
            if (GUI.Button(new Rect(400, 190, 200, 80), "Quit"))
            {
                Application.Quit();
            }
        }
        GUILayout.EndArea();
    }

}
