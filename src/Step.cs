/*
 * Places a Transform along a path of up to three Lerp segments between the Point entries indexed
 * by b[0] to b[3], with t choosing the segment and the progress. A first segment whose end x
 * values are opposite or include zero uses t/3, so it advances three times slower.
 */
using UnityEngine;

public class Step : MonoBehaviour
{
	public static void step(Transform C, float t, int[] b, GameObject[] Point)
	{
		if (Point[b[0]].transform.localPosition.x == -Point[b[1]].transform.localPosition.x || Point[b[0]].transform.localPosition.x * Point[b[1]].transform.localPosition.x == 0f)
		{
			C.localPosition = Vector3.Lerp(Point[b[0]].transform.localPosition, Point[b[1]].transform.localPosition, t / 3f);
		}
		else
		{
			C.localPosition = Vector3.Lerp(Point[b[0]].transform.localPosition, Point[b[1]].transform.localPosition, t);
		}
		// A negative b[2] or b[3] ends the path early; later stages overwrite the position, so t =
		// 1.5 puts the object halfway from b[1] to b[2].
		if (b[2] >= 0 && t >= 1f)
		{
			C.localPosition = Vector3.Lerp(Point[b[1]].transform.localPosition, Point[b[2]].transform.localPosition, t - 1f);
		}
		if (b[3] >= 0 && t >= 2f)
		{
			C.localPosition = Vector3.Lerp(Point[b[2]].transform.localPosition, Point[b[3]].transform.localPosition, t - 2f);
		}
	}
}
