/*
 * Starts the Heyzap SDK when the level starts and, if voyAusarVideo is set, fetches a video. With
 * dispararSiempreUnaVez, it shows one interstitial shortly after the start. A static request from
 * botones shows the video once.
 */
using UnityEngine;

[System.Serializable]
public partial class mediacionHeyzap : MonoBehaviour
{
    public static bool disparoMuestraVideo;
    public bool testeoPrendido, voyAusarVideo, dispararSiempreUnaVez, disparoPublicidadIntersticial;
    public float tiempoFloat;
    // Use this for initialization
    public virtual void Start()
    {
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        if ( testeoPrendido)
        { Heyzap.HeyzapAds.ShowMediationTestSuite(); }
        if (voyAusarVideo)
        { Heyzap.HZVideoAd.Fetch(); }
       
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (dispararSiempreUnaVez)
        {
            // Setting the timer to -10 after it fires leaves it below this -1 guard, so it stops
            // counting.
            if (tiempoFloat < -1)
            {
            }
            else
            { tiempoFloat += Time.deltaTime; }
            // At 1/16 s per frame, the fourth update (0.25 s) is the first past 0.2 s.
            if ( tiempoFloat > 0.2f)
            {
                disparoPublicidadIntersticial = true;
                tiempoFloat = -10;
            }
        }

        if ( disparoPublicidadIntersticial)
        {
            // Clearing dispararSiempreUnaVez stops the timer branch, so the interstitial is shown
            // only once per level.
            dispararSiempreUnaVez = false;
            disparoPublicidadIntersticial = false;
            Heyzap.HZInterstitialAd.Show();
        }
        if ( disparoMuestraVideo)
        {
            disparoMuestraVideo = false;
            Heyzap.HZVideoAd.Show();
        }
    }
}
