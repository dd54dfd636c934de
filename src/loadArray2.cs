/*
 * Static four-entry int arrays holding values from 0 to 8. In the arrays ending in 3 or 6, -1
 * fills the two trailing slots. The arrays in each lettered group share their first value.
 */
using UnityEngine;

public class loadArray2 : MonoBehaviour {

	public static int[] a1={3,0,2,5};
	public static int[] a3={3,5,-1,-1};
	public static int[] a2={3,6,8,5};

	public static int[] b1={5,2,0,3};
	public static int[] b2={5,8,6,3};
	public static int[] b3={5,3,-1,-1};

	public  static int[] c1={3,0,1,4};
	public  static int[] c3={3,4,-1,-1};
	public  static int[] c2={3,6,7,4};

	public  static int[] d1={4,7,6,3};
	public  static int[] d2={4,1,0,3};
	public  static int[] d3={4,3,-1,-1};

	public  static int[] d6={4,5,-1,-1};
	public  static int[] d5={4,7,8,5};
	public  static int[] d4={4,1,2,5};

	public  static int[] e3={5,4,-1,-1};
	public  static int[] e2={5,2,1,4};
	public  static int[] e1={5,8,7,4};
}
