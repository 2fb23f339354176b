/*
 * Mutes or unmutes the object's AudioSource on every frame from two static flags that botones
 * sets. If both flags are set, the sound ends up on, because the unmute is applied second.
 */
using UnityEngine;

[System.Serializable]
public partial class habilitSonido : MonoBehaviour {
    public static bool apagarSonido, prenderSonido;
	
	// Use this for initialization
	public virtual void Start () {
        audio.mute = false; prenderSonido = false;
	}
	
	// Update is called once per frame
	public virtual void Update () 
    {
        if (apagarSonido)
        { audio.mute = true; }
        if ( prenderSonido)
        { audio.mute = false; }
	}
}
