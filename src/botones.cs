/*
 * Runs the scare game. One button image moves through six places, one step per tap, and each tap
 * asks for a success sound. At the seventh place the button takes three taps that each ask for a
 * failure sound, then it disappears. When those taps run out, Update mutes the sound, and 3 s
 * later brings it back with a scream and the scary photo. Quit and Again appear from 6 s, and a
 * video is requested after 7 s. Every request to another behaviour is a static bool that the
 * receiver clears once it has handled it.
 */
using UnityEngine;


[System.Serializable]
public partial class botones : MonoBehaviour
{
    public GUISkin menuSkin;
    public float areaWidth, areaHeight, contFloat;
    public Texture2D boton;
    public GameObject publicidad;
    public bool boton1, boton2, boton3, boton4, boton5, boton6, boton7, botonSalir, unaVez, unaVez1, unicaUnicaVez;
    public int contador;

    // Use this for initialization
    public virtual void Start()
    {
        // Arms the first place, allows three taps at the seventh, and sets the once-only flags.
        unicaUnicaVez = true;
        contador = 3; boton1 = true;
        unaVez = true; contFloat = 0; unaVez1 = true;
    }

    public virtual void OnGUI()
    {
        float targetWidth = 800;
        float targetHeight = 480;
        float xscale = Screen.width / targetWidth;
        float yscale = Screen.height / targetHeight;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, (new Vector3(xscale, yscale, 1)));
        GUI.skin = menuSkin;
        float areaLeft = Screen.width * 0f - xscale * 0.5f;
        float areaTop = Screen.height * 0f - yscale * 0.05f;

        GUILayout.BeginArea(new Rect(areaLeft, areaTop, areaWidth, areaHeight));

        // A place turned on here is drawn and tested with the same tap later in this same OnGUI. A
        // tap moves the button one step only because no place's rectangle covers the tap that hit
        // the place before it.
        if (boton1)
        { 
            if ( GUI.Button(new Rect(50,360,boton.width, boton.height),boton, GUIStyle.none))
            {
                manejadorSonido.tocoBoton = true;
                boton1 = false;
                boton2 = true;
            }
        }
        if (boton2)
        {
            // Later places are shrunk: 0.9 of the 128x96 image gives about 115x86.
            if (GUI.Button(new Rect(250, 360, boton.width*0.9f, boton.height*0.9f), boton, GUIStyle.none))
            {
                manejadorSonido.tocoBoton = true;
                boton2 = false;
                boton3 = true;
            }
        }
        if (boton3)
        {
            if (GUI.Button(new Rect(250, 100, boton.width*0.8f, boton.height*0.8f), boton, GUIStyle.none))
            {
                manejadorSonido.tocoBoton = true;
                boton3 = false;
                boton4 = true;
            }
        }
        if (boton4)
        {
            if (GUI.Button(new Rect(350, 50, boton.width*0.8f, boton.height*0.7f), boton, GUIStyle.none))
            {
                manejadorSonido.tocoBoton = true;
                boton4 = false;
                boton5 = true;
            }
        }
        if (boton5)
        {
            if (GUI.Button(new Rect(600, 400,  boton.width*0.8f, boton.height*0.7f), boton, GUIStyle.none))
            {
                manejadorSonido.tocoBoton = true;
                boton5 = false;
                boton6 = true;
            }
        }
        if (boton6)
        {
            if (GUI.Button(new Rect(350, 400, boton.width*0.8f, boton.height*0.7f), boton, GUIStyle.none))
            {
                manejadorSonido.tocoBoton = true;
                boton6 = false;
                boton7 = true;
            }
        }
        // Each tap at the seventh place takes one from contador, 3, 2, 1, 0. At 0 the button is no
        // longer drawn, and Update starts the ending.
        if (contador != 0)
        {
            if (boton7)
            {
                if (GUI.Button(new Rect(400, 150, boton.width*0.8f, boton.height*0.7f), boton, GUIStyle.none))
                {
                    manejadorSonido.botonNoFunciona = true;
                    contador -= 1;
                }
            }
        }
        if (botonSalir)
        { 
            // contFloat counts from the frame in which contador reached 0, so Quit and Again
            // appear 96 updates, or 6 s, after the last failing tap.
            if (contFloat >= 6)
            {
                if (GUI.Button(new Rect(600,400,200,50), "QUIT"))
                {
                    Application.Quit();
                }
                if (GUI.Button(new Rect(100, 400, 200, 50), "AGAIN!"))
                {
                    Application.LoadLevel("juegoMiedo1");
                    Object.Instantiate(publicidad, transform.position, transform.rotation);
                }
            }
        }
        
        GUILayout.EndArea();
    }



    // Update is called once per frame
    public virtual void Update()
    {
        // In this level Escape quits the application, while in the menu it opens the exit screen.
        if ( Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        } 
        if ( contador == 0)
        {
            // The mute is requested once. apagarSonido stays set until the 3 s mark, and
            // habilitSonido keeps the sound muted on every frame until then.
            if (unaVez1)
            { 
                unaVez1 = false;
                habilitSonido.apagarSonido = true;
            }
            contFloat += Time.deltaTime;
            if ( contFloat >= 3)
            {
                botonSalir = true;
                // apagarSonido is cleared here. If both sound flags stayed set, habilitSonido
                // would mute and unmute on every frame, logging each change.
                if (unaVez)
                {
                    habilitSonido.apagarSonido = false;
                    habilitSonido.prenderSonido = true;
                    unaVez = false;
                    manejadorSonido.gritoTerror = true;
                    mostradorFoto.mostrarFoto = true;
                }
            }
            // After 7 s the video is requested only once, guarded by unicaUnicaVez;
            // mediacionHeyzap clears the static flag when it shows the video.
            if (contFloat > 7)
            {
                if ( unicaUnicaVez)
                {
                    unicaUnicaVez = false;
                    mediacionHeyzap.disparoMuestraVideo = true;
                }
            }



            
        }       

        
    }
}
