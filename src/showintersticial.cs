/*
 * Asks the AdManager singleton to show an interstitial each time the object is enabled, after each
 * level load, and at Start when start is set.
 */
using UnityEngine;

public class showintersticial : MonoBehaviour {
	private int count;
	public bool start;
	public bool _time_independent;
	private float t;
	private int rate = 2;
	
	public float tiempo_intersticial = 20f;
	// Use this for initialization
	void Start () {
		if (start) {
			Singleton<AdManager>.instance.mostrar_interstitial();
		}
	}
	void OnLevelWasLoaded(){
		Singleton<AdManager>.instance.mostrar_interstitial();
	}
	void OnEnable(){
		Singleton<AdManager>.instance.mostrar_interstitial();
	}
}
