/*
 * Plays one clip for each static request flag raised by botones: sonidoRegalo for a moved button,
 * sonidofallo for the broken one, and grito for the scare. Each flag is cleared as it is handled,
 * so one request plays one sound.
 */
using UnityEngine;


[System.Serializable]
public partial class manejadorSonido : MonoBehaviour {
    public static bool tocoBoton, botonNoFunciona, gritoTerror;
    public AudioClip sonidoRegalo, sonidofallo, grito;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () 
    {
        if (tocoBoton)
        { tocoBoton = false; audio.PlayOneShot(sonidoRegalo); }

        if (botonNoFunciona)
        { botonNoFunciona = false; audio.PlayOneShot(sonidofallo); }

        if (gritoTerror)
        { gritoTerror = false; audio.PlayOneShot(grito); }
	}
}
