/*
 * Turns on the scary photo object when botones raises the static mostrarFoto. Start clears the
 * flag, so a request left over from an earlier round does not show the photo as soon as the level
 * starts.
 */
using UnityEngine;

[System.Serializable]
public partial class mostradorFoto : MonoBehaviour {
    public static bool mostrarFoto;
    public GameObject fotoMiedo;
	
	// Use this for initialization
	public virtual void Start () {
        mostrarFoto = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
        if (mostrarFoto)
        {
            mostrarFoto = false;
            fotoMiedo.SetActiveRecursively(true);
        }
	}
}
