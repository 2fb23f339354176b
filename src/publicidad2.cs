/*
 * Makes the same Android ad-loading calls as publicidad, but only for the first publicidad2
 * instance to start, because a shared static flag blocks all later runs.
 */
using UnityEngine;

public class publicidad2 : MonoBehaviour {
	
	public bool mostrarIntersticial;
	public bool mostrarVideo;
	public bool mostrarAlert;
	public bool mostrarWall;
	public bool mostrarFoatingAd;
    
    private static bool Initialized = false;

	void Start () {
        if (!Initialized) {
            // The flag is set before the calls, so later instances skip this block even if a call
            // throws, and their own flag settings are never used.
            Initialized = true;
            using (var libClass = new AndroidJavaClass("com.android.LoadLibraries")) {
    			if(mostrarIntersticial){
    				libClass.CallStatic ("cargarLeadInterestial");
    			}
    			if(mostrarVideo){
    				libClass.CallStatic ("cargarLeadVideo");
    			}
    			if(mostrarAlert){
    				libClass.CallStatic ("cargarLeadAlert");
    			}
    			if(mostrarWall){
    				libClass.CallStatic ("cargarLeadWall");
    			}
    			if(mostrarFoatingAd){
    				libClass.CallStatic ("cargarLeadFloatingAd");
    			}
    		}
        }
	}
   
}
