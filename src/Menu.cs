/*
 * Static TIME_REALITME_SELECT, which the tests set to 0, 1 or 2 before a scene.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
public static int TIME_REALITME_SELECT;
}
