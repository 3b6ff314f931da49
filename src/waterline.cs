/*
 * Static SHOW_WATER_LEVEl; the tests expect the taxi panels to wait while it is 2.
 */
using UnityEngine;

public class waterline : MonoBehaviour
{
public static int SHOW_WATER_LEVEl;
}
