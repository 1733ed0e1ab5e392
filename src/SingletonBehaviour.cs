/*
 * Gives each subclass T one static instance: the first Awake claims it, and any later duplicate
 * destroys only its own component.
 */
using UnityEngine;

public class SingletonBehaviour<T> : MonoBehaviour where T:SingletonBehaviour<T>
{
	public static T instance { get; protected set; }

	void Awake ()
	{
		if (instance != null && instance != this) {
			Destroy (this);
		} else {
			instance = (T)this;
		}
	}
}
