// Stand-in for NGUI's UILabel, which is not on these machines: a label that keeps its text.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
