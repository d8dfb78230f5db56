using UnityEngine;

/// <summary>
/// Gives one live T, made on first use on its own object that is kept across scene loads.
/// </summary>
public class Singleton<T> where T : MonoBehaviour, new() {

	private static T _instance;

	public static T instance {
		get {
			if(_instance == null){
				GameObject holder = new GameObject(typeof(T).Name);
				Object.DontDestroyOnLoad(holder);
				_instance = holder.AddComponent<T>();
			}
			return _instance;
		}
	}
}
