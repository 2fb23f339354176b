/*
 * Runs on Start and asks the Android Java class com.android.LoadLibraries to run one static
 * no-argument method for each ad flag set in the Inspector, in a fixed order, every time a
 * component with this script starts.
 */
using UnityEngine;

public class publicidad : MonoBehaviour {
	
	public bool mostrarIntersticial;
	public bool mostrarVideo;
	public bool mostrarAlert;
	public bool mostrarWall;
	public bool mostrarFoatingAd;
	public bool mostrarHeyzap;
    
    private static bool Initialized = false;

	void Start () {
		// The using block releases the Java class handle after the calls, and an exception from
		// one call skips the rest.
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
			if(mostrarHeyzap){
				libClass.CallStatic ("cargarHeyzap");
			}
		}
	}
   
}
