using UnityEngine;

public class Cover : MonoBehaviour {

	// Sound on: clickCan plays the wrong-can sound while this is true.
	public static bool ismusic=true;
}
