/*
 * Holds one static money count that the example and the tests read and set.
 */
using UnityEngine;

public class Gui : MonoBehaviour
{
	public static int money;
}
