using UnityEngine;
using System.Collections;

/// <summary>
/// islife is the second way into the failed menu; its buttons clear it.
/// </summary>
[System.Serializable]
public class levelfailed : MonoBehaviour 
{
	public static bool islife;
}
