/*
 * Draws the start menu on a 480x800 layout. Tapping the accept image switches on the ad object,
 * stores consent as estadoP 25 and leaves for LuegoIrA 1.5 s later. Tapping the skip image leaves
 * at once. Update also reads the stored consent, so a 25 already saved sends the player straight
 * on, and Escape opens the publicidad2013 exit screen.
 */
using UnityEngine;


[System.Serializable]
public partial class MENUprincipalONGUI : MonoBehaviour
{
    public bool BotonPrendido, habilitoSalida;
    public GUISkin menuSkin;
    public float areaWidth, areaHeight, contadorFloat1;
    public Texture2D acepto, skip;
    public GameObject propaLeadbolt;
    public string LuegoIrA;
    public MENUprincipalONGUI()
    {
        // The accept image is drawn until Update finds consent that was stored before this menu
        // was built.
        BotonPrendido = true;
    }

    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
        float targetWidth = 480;
        float targetHeight = 800;
        float xscale = Screen.width / targetWidth;
        float yscale = Screen.height / targetHeight;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, (new Vector3(xscale, yscale, 1)));
        GUI.skin = menuSkin;
        // With an 800x480 screen, xscale is about 1.667 and yscale 0.6, so the area starts at
        // about x 39.2 and y 263.7.
        float areaLeft = Screen.width * 0.05f - xscale * 0.5f;
        float areaTop = Screen.height * 0.55f - yscale * 0.5f;

        GUILayout.BeginArea(new Rect(areaLeft, areaTop, areaWidth, areaHeight));

        if ( BotonPrendido)
        { 
            if (GUI.Button(new Rect(100,200,acepto.width,acepto.height),acepto, GUIStyle.none))
            {
                propaLeadbolt.SetActiveRecursively(true);
                PlayerPrefs.SetInt("estadoP", 25);
                habilitoSalida = true;
            }
        }
        if ( GUI.Button(new Rect(100,120,skip.width, skip.height), skip, GUIStyle.none))
        {
            Application.LoadLevel(LuegoIrA);
        }
        GUILayout.EndArea();
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("publicidad2013");
        }
        // The accept tap sets habilitoSalida in the same OnGUI that stores 25, so this branch
        // never cuts short the 1.5 s wait after a tap.
        if ( !habilitoSalida && PlayerPrefs.GetInt("estadoP") == 25)
        {
            BotonPrendido = false;
            Application.LoadLevel(LuegoIrA);
        }
        if (habilitoSalida)
        { 
            contadorFloat1 += Time.deltaTime;
            // The counter gains 1/16 per update and the test is strict, so the 25th update after
            // the tap (1.5625 s) loads the next level.
            if (contadorFloat1 > 1.5f)
            { Application.LoadLevel(LuegoIrA); }
        }
    }
}
